using Android.App;
using Android.Telephony;
using Velbetro.Shop.MobileApp.Services;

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
