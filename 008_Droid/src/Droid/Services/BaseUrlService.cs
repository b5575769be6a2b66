using Velbetro.Shop.MobileApp.Services;

namespace Velbetro.Shop.MobileApp.Droid.Services
{
    public class BaseUrlService : IBaseUrlService
    {
        public string Get()
        {
            return "file:///android_asset/";
        }
    }
}
