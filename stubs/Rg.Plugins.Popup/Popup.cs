// Headless stand-in for Rg.Plugins.Popup, written from the Android head's uses: the platform's part. The back key
// goes to the popup on top first: it is told of the key and closed unless it handles it.
using System;
using System.Linq;
using Rg.Plugins.Popup.Services;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        // Popups are shown above the navigation on the Xamarin.Forms stand-in; there is nothing to set up on the activity.
        public static void Init(global::Android.Content.Context context, global::Android.OS.Bundle bundle)
        {
        }

        // True when a popup took the back key; else the handler runs and the key is left to the activity.
        public static bool SendBackPressed(Action backPressedHandler = null)
        {
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (popup == null)
            {
                backPressedHandler?.Invoke();
                return false;
            }
            if (!popup.SendBackButtonPressed())
                PopupNavigation.Close(popup);
            return true;
        }
    }
}
