// Headless stand-in for Xamarin.Essentials, written from the Android head's uses: the platform's part. The device
// features here read settings and this machine (see Geolocation.cs and Connectivity.cs), not the activity, and
// every permission is granted, so there is nothing to set up or wait for.
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Activity activity, Bundle bundle)
        {
        }

        // The answer to a permission request, which Essentials would hand to the request waiting for it.
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
