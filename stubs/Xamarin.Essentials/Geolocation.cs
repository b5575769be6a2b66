// Headless stand-in for Xamarin.Essentials, written from the app's uses: the device's location. There is
// no GPS here: the location comes from the setting VELBETRO_LOCATION="latitude,longitude" (invariant
// culture, e.g. "-6.9147,107.6098"); when it is not set, the fixed default is Jakarta (Monas,
// -6.1754,106.8272). A malformed setting fails the request with a FormatException.
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class Location
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        // Metres above sea level, when known.
        public double? Altitude { get; set; }

        // "latitude,longitude" in the invariant culture.
        internal static bool TryParse(string text, out Location location)
        {
            location = null;
            var parts = (text ?? "").Split(',');
            if (parts.Length != 2
                || !double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)
                || !double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude)
                || Math.Abs(latitude) > 90 || Math.Abs(longitude) > 180)
                return false;
            location = new Location { Latitude = latitude, Longitude = longitude };
            return true;
        }
    }

    public enum GeolocationAccuracy
    {
        High
    }

    public class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy, TimeSpan timeout)
        {
            DesiredAccuracy = accuracy;
            Timeout = timeout;
        }

        public GeolocationAccuracy DesiredAccuracy { get; }
        public TimeSpan Timeout { get; }
    }

    // Thrown when the device has no location feature.
    public class FeatureNotSupportedException : NotSupportedException
    {
    }

    // Thrown when the location feature is switched off.
    public class FeatureNotEnabledException : InvalidOperationException
    {
    }

    // Thrown when the user has not granted the location permission.
    public class PermissionException : UnauthorizedAccessException
    {
    }

    public static class Geolocation
    {
        const string Setting = "VELBETRO_LOCATION";

        public static Task<Location> GetLastKnownLocationAsync() => Task.FromResult(Current());

        // The request's accuracy and timeout do not matter: the setting answers at once.
        public static Task<Location> GetLocationAsync(GeolocationRequest request) => Task.FromResult(Current());

        static Location Current()
        {
            var setting = Environment.GetEnvironmentVariable(Setting);
            if (string.IsNullOrWhiteSpace(setting))
                return new Location { Latitude = -6.1754, Longitude = 106.8272 };
            if (!Location.TryParse(setting, out var location))
                throw new FormatException($"{Setting} must be \"latitude,longitude\", e.g. \"-6.1754,106.8272\"; it is \"{setting}\".");
            return location;
        }
    }
}
