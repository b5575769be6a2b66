// Headless stand-in for Xam.Plugin.Geolocator, written from the app's uses. There is no GPS here: the
// position is the one Xamarin.Essentials' stand-in gives (the setting VELBETRO_LOCATION="latitude,longitude",
// by default Jakarta). The result type is named GeolocatorPosition, not Position, so that it does not
// clash with Xamarin.Forms.GoogleMaps.Position in files that import both namespaces.
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;
using Xamarin.Essentials;

namespace Plugin.Geolocator.Abstractions
{
    public class GeolocatorPosition
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public interface IGeolocator
    {
        // Metres.
        double DesiredAccuracy { get; set; }
        bool IsGeolocationAvailable { get; }
        bool IsGeolocationEnabled { get; }
        Task<GeolocatorPosition> GetLastKnownLocationAsync();
        Task<GeolocatorPosition> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false);
    }
}

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        public static IGeolocator Current { get; } = new SettingGeolocator();

        sealed class SettingGeolocator : IGeolocator
        {
            public double DesiredAccuracy { get; set; } = 100;
            public bool IsGeolocationAvailable => true;
            public bool IsGeolocationEnabled => true;

            public async Task<GeolocatorPosition> GetLastKnownLocationAsync()
            {
                var location = await Geolocation.GetLastKnownLocationAsync();
                return new GeolocatorPosition { Latitude = location.Latitude, Longitude = location.Longitude };
            }

            // The setting answers at once, so the timeout, cancellation and heading do not matter.
            public Task<GeolocatorPosition> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false) =>
                GetLastKnownLocationAsync();
        }
    }
}
