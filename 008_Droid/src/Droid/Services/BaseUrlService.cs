/*
 * Gives shared code the base URL of the Android asset folder, so relative paths in bundled web
 * content resolve to files packaged in the APK.
 */
using Velbetro.Shop.MobileApp.Services;

[assembly: Xamarin.Forms.Dependency(typeof(Velbetro.Shop.MobileApp.Droid.Services.BaseUrlService))]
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
