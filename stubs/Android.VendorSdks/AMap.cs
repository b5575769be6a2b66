// Headless stand-in for AMap (Gaode maps) on Android, written from the Android head's uses: the native map view
// (nothing is kept or drawn), and the SDK's native libraries (nothing to load here).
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
        }
    }

    // An image for a marker: an asset of the app, by its file name.
    public sealed class BitmapDescriptor : Java.Lang.Object
    {
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromAsset(string assetName) => new BitmapDescriptor();
    }

    public sealed class MarkerOptions : Java.Lang.Object
    {
        public MarkerOptions InvokePosition(LatLng position) => this;

        public MarkerOptions InvokeIcon(BitmapDescriptor icon) => this;

        public MarkerOptions InvokeTitle(string title) => this;
    }

    public sealed class Marker : Java.Lang.Object
    {
    }
}

namespace Com.Amap.Api.Maps
{
    public sealed class AMap : Java.Lang.Object
    {
        internal AMap()
        {
        }

        public void Clear()
        {
        }

        // Adds the markers; moveToCenter would move the camera to show them all.
        public IList<Marker> AddMarkers(IList<MarkerOptions> options, bool moveToCenter) => new List<Marker>();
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
