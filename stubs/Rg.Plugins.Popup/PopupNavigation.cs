// Headless stand-in for Rg.Plugins.Popup, written from the app's uses: the popup navigation. Popups are
// pushed onto Xamarin.Forms.Internals.OverlayStack (above the navigation, so the text screen shows them on
// top), which raises their Appearing and Disappearing; animations are not played.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Internals;

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupNavigation
    {
        // The popups shown, the top one last.
        IReadOnlyList<PopupPage> PopupStack { get; }

        Task PushAsync(PopupPage page, bool animate = true);

        // Closes the top popup.
        Task PopAsync(bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new OverlayPopupNavigation();

        // Closes a popup that is shown; false when it is not.
        internal static bool Close(PopupPage page) => OverlayStack.Remove(page);

        sealed class OverlayPopupNavigation : IPopupNavigation
        {
            public IReadOnlyList<PopupPage> PopupStack => OverlayStack.Pages.OfType<PopupPage>().ToList();

            public Task PushAsync(PopupPage page, bool animate = true)
            {
                OverlayStack.Push(page);
                return Task.CompletedTask;
            }

            public Task PopAsync(bool animate = true)
            {
                var page = PopupStack.LastOrDefault()
                    ?? throw new InvalidOperationException("No popup page is shown.");
                Close(page);
                return Task.CompletedTask;
            }
        }
    }
}
