// Headless stand-in for Google Play services on Android, written from the Android head's uses: the services are
// here (their push messages come through the Firebase stand-in), and the map's native image descriptors.
using Android.Content;

namespace Android.Gms.Common
{
    public static class ConnectionResult
    {
        public const int Success = 0;
    }

    public sealed class GoogleApiAvailability
    {
        GoogleApiAvailability()
        {
        }

        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
    }
}

namespace Android.Gms.Maps.Model
{
    // An image for a marker on the native map: an asset of the app, by its file name.
    public sealed class BitmapDescriptor : Java.Lang.Object
    {
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromAsset(string assetName) => new BitmapDescriptor();
    }
}
