// Headless stand-in for AMap (Gaode maps) on Android, written from the Android head's uses: the native map view,
// which keeps the markers it is given (nothing is drawn), and the SDK's native libraries (nothing to load here).
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Com.Amap.Api.Maps.Model;

namespace Com.Amap.Api.Maps.Model
{
    public sealed class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    // An image for a marker: an asset of the app, by its file name.
    public sealed class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(string assetName)
        {
            AssetName = assetName;
        }

        public string AssetName { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromAsset(string assetName) => new BitmapDescriptor(assetName);
    }

    public sealed class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }
        public BitmapDescriptor Icon { get; private set; }
        public string Title { get; private set; }

        public MarkerOptions InvokePosition(LatLng position)
        {
            Position = position;
            return this;
        }

        public MarkerOptions InvokeIcon(BitmapDescriptor icon)
        {
            Icon = icon;
            return this;
        }

        public MarkerOptions InvokeTitle(string title)
        {
            Title = title;
            return this;
        }
    }

    public sealed class Marker : Java.Lang.Object
    {
        internal Marker(MarkerOptions options)
        {
            Options = options;
        }

        public MarkerOptions Options { get; }
    }
}

namespace Com.Amap.Api.Maps
{
    public sealed class AMap : Java.Lang.Object
    {
        readonly List<Marker> _markers = new List<Marker>();

        internal AMap()
        {
        }

        public IReadOnlyList<Marker> Markers => _markers;

        public void Clear() => _markers.Clear();

        // Adds the markers; moveToCenter would move the camera to show them all.
        public IList<Marker> AddMarkers(IList<MarkerOptions> options, bool moveToCenter)
        {
            var added = new List<Marker>();
            foreach (var option in options)
                added.Add(new Marker(option));
            _markers.AddRange(added);
            return added;
        }
    }

    public class MapView : global::Android.Views.View
    {
        public MapView(Context context) : base(context)
        {
        }

        public AMap Map { get; } = new AMap();

        public void OnCreate(Bundle savedInstanceState)
        {
        }
    }
}

namespace Xamarin.Android.Amap
{
    public static class Library
    {
        // Loads the SDK's native libraries; the stand-in has none.
        public static void Load()
        {
        }
    }
}
