// Headless stand-in for Xamarin.Forms.GoogleMaps, written from the app's uses: positions, distances,
// map regions, camera moves, map styles and reverse geocoding. There is no geocoding service here: a
// position's address is its coordinates ("-6.17540, 106.82720").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms.GoogleMaps
{
    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public struct Distance
    {
        const double MetersPerMile = 1609.344;

        Distance(double meters)
        {
            Meters = meters;
        }

        public double Meters { get; }

        public static Distance FromMeters(double meters) => new Distance(meters);

        public static Distance FromMiles(double miles) => new Distance(miles * MetersPerMile);
    }

    // A region of the map: its center and its height and width in degrees.
    public sealed class MapSpan
    {
        const double MetersPerDegreeLatitude = 111320;

        MapSpan(Position center, double latitudeDegrees, double longitudeDegrees)
        {
            Center = center;
            LatitudeDegrees = Math.Min(latitudeDegrees, 90);
            LongitudeDegrees = Math.Min(longitudeDegrees, 180);
        }

        public Position Center { get; }
        public double LatitudeDegrees { get; }
        public double LongitudeDegrees { get; }

        // The region that holds the circle around center.
        public static MapSpan FromCenterAndRadius(Position center, Distance radius)
        {
            double latitudeDegrees = 2 * radius.Meters / MetersPerDegreeLatitude;
            double longitudeDegrees = latitudeDegrees / Math.Max(Math.Cos(center.Latitude * Math.PI / 180), 1e-6);
            return new MapSpan(center, latitudeDegrees, longitudeDegrees);
        }

        // The smallest region that holds all the positions.
        public static MapSpan FromPositions(IEnumerable<Position> positions)
        {
            var list = positions?.ToList() ?? throw new ArgumentNullException(nameof(positions));
            if (list.Count == 0)
                throw new ArgumentException("At least one position is needed.", nameof(positions));
            double south = list.Min(p => p.Latitude), north = list.Max(p => p.Latitude);
            double west = list.Min(p => p.Longitude), east = list.Max(p => p.Longitude);
            return new MapSpan(new Position((south + north) / 2, (west + east) / 2), north - south, east - west);
        }

        // The same center, zoomed in by zoomFactor (below 1 zooms out).
        public MapSpan WithZoom(double zoomFactor) => new MapSpan(Center, LatitudeDegrees / zoomFactor, LongitudeDegrees / zoomFactor);
    }

    public sealed class CameraUpdate
    {
        internal CameraUpdate(Position position, double zoom)
        {
            Position = position;
            Zoom = zoom;
        }

        public Position Position { get; }
        public double Zoom { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewPositionZoom(Position position, double zoom) => new CameraUpdate(position, zoom);
    }

    public sealed class MapStyle
    {
        MapStyle(string json)
        {
            JsonStyle = json;
        }

        public string JsonStyle { get; }

        public static MapStyle FromJson(string json) => new MapStyle(json ?? throw new ArgumentNullException(nameof(json)));
    }

    public class Geocoder
    {
        /// <summary>
        /// Builds one address from the coordinates alone, to five decimals (for example "-6.17540,
        /// 106.82720"). The library instead asks the platform's geocoding service, which can answer
        /// with several addresses or none.
        /// </summary>
        public Task<IEnumerable<string>> GetAddressesForPositionAsync(Position position)
        {
            var address = string.Format(CultureInfo.InvariantCulture, "{0:F5}, {1:F5}", position.Latitude, position.Longitude);
            return Task.FromResult<IEnumerable<string>>(new[] { address });
        }
    }
}
