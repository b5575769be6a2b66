/*
 * Starts a phone call to the given number from shared code. ActionCall dials at once instead of
 * opening the dialer, and NewTask is needed because the application context is not an activity.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Velbetro.Shop.MobileApp.Services;

[assembly: Xamarin.Forms.Dependency(typeof(Velbetro.Shop.MobileApp.Droid.Services.PhoneService))]
namespace Velbetro.Shop.MobileApp.Droid.Services
{
    public class PhoneService : IPhoneService
    {
        public void Call(string phoneNumber)
        {
            var uri = Android.Net.Uri.Parse("tel:" + phoneNumber);

            var intent = new Intent(Intent.ActionCall, uri);
            intent.SetFlags(ActivityFlags.NewTask);

            Application.Context.StartActivity(intent);
        }
    }
}
