/*
 * Shows the splash theme as the launcher entry point, then starts MainActivity at once. Because of
 * NoHistory this activity is dropped from the back stack once left, so Back from the main screen
 * does not return to the splash.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;

namespace Velbetro.Shop.MobileApp.Droid
{
    [Activity(
        Label = "@string/app_name",
        Icon = "@mipmap/icon",
        Theme = "@style/SplashTheme",
        MainLauncher = true,
        NoHistory = true,
        LaunchMode = LaunchMode.SingleTop,
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            var intent = new Intent(Application.Context, typeof(MainActivity));
            intent.AddCategory(Intent.CategoryLauncher);
            StartActivity(intent);
        }
    }
}
