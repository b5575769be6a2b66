/*
 * Shows one shared popup page, built on first use, that displays whatever binding context the
 * caller passes in. Show pushes it onto the popup stack only when it is not already showing, and
 * Hide pops the top popup with animation.
 */
using System;
using System.Linq;
using Rg.Plugins.Popup.Services;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SkusPopupPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        static SkusPopupPage instance;
        private SkusPopupPage()
        {
            InitializeComponent();
            CloseWhenBackgroundIsClicked = false;
        }

        public static async Task Show(Object bindingContext)
        {
            if (instance == null)
            {
                instance = new SkusPopupPage();
            }
            // Stops the same instance from being pushed twice when it is already attached or on
            // top of the stack.
            if (instance.Parent == null && PopupNavigation.Instance.PopupStack.LastOrDefault() != instance)
            {
                instance.BindingContext = bindingContext;
                await PopupNavigation.Instance.PushAsync(instance, true);
            }
        }

        async void Hide(System.Object sender, System.EventArgs e)
        {
            // Pops whichever popup is on top of the stack, not necessarily this one.
            await PopupNavigation.Instance.PopAsync(true);
        }
    }
}
