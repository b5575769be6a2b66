/*
 * Returns the device IMEI from the system TelephonyManager as the device identifier. The manager
 * is resolved from the application context, so no activity is required.
 */
using Android.App;
using Android.Telephony;
using Velbetro.Shop.MobileApp.Services;

[assembly: Xamarin.Forms.Dependency(typeof(Velbetro.Shop.MobileApp.Droid.Services.DeviceService))]
namespace Velbetro.Shop.MobileApp.Droid.Services
{
    public class DeviceService : IDeviceService
    {
        public DeviceService()
        {
        }

        public string GetDeviceId()
        {
            TelephonyManager manager = (TelephonyManager)Application.Context.GetSystemService(Android.Content.Context.TelephonyService);

            return manager.Imei;
        }
    }
}
