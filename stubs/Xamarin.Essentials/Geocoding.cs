// Headless stand-in for Xamarin.Essentials, written from the app's uses: geocoding. There is no geocoding
// service here, so the answers are only what can be computed: a position's placemark names its
// coordinates (Thoroughfare "-6.17540, 106.82720"; the other fields are unknown, null), and an address
// is found only when it is written as coordinates ("latitude,longitude"); any other address finds nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class Placemark
    {
        public string CountryName { get; set; }
        public string AdminArea { get; set; }
        public string SubAdminArea { get; set; }
        public string Locality { get; set; }
        public string SubLocality { get; set; }
        public string Thoroughfare { get; set; }
        public string SubThoroughfare { get; set; }
        public string PostalCode { get; set; }
    }

    public static class Geocoding
    {
        public static Task<IEnumerable<Placemark>> GetPlacemarksAsync(Location location) =>
            GetPlacemarksAsync(location.Latitude, location.Longitude);

        public static Task<IEnumerable<Placemark>> GetPlacemarksAsync(double latitude, double longitude)
        {
            var placemark = new Placemark
            {
                Thoroughfare = string.Format(CultureInfo.InvariantCulture, "{0:F5}, {1:F5}", latitude, longitude)
            };
            return Task.FromResult<IEnumerable<Placemark>>(new[] { placemark });
        }

        public static Task<IEnumerable<Location>> GetLocationsAsync(string address)
        {
            var found = Location.TryParse(address, out var location) ? new[] { location } : Array.Empty<Location>();
            return Task.FromResult<IEnumerable<Location>>(found);
        }
    }
}
