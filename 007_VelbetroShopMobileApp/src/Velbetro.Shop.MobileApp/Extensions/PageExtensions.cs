/*
 * Hides a page's navigation bar and keeps its content inside the iOS safe area.
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Extensions
{
    public static class PageExtensions
    {
        public static void HideNavigationBar(this Page page)
        {
            NavigationPage.SetHasNavigationBar(page, false);
            Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(page.On<Xamarin.Forms.PlatformConfiguration.iOS>(), true);
            // On iOS 10 and earlier, which have no safe-area insets, a fixed top padding of 20 is
            // applied instead.
            if (Device.RuntimePlatform == Device.iOS&& Plugin.DeviceInfo.CrossDeviceInfo.Current.VersionNumber.Major<=10)
            {
                page.Padding = new Thickness(0, 20, 0, 0);
            }
        }
    }
}
