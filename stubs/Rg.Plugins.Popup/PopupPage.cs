// Headless stand-in for Rg.Plugins.Popup, written from the app's uses: the popup page. A popup is shown
// above the navigation (Xamarin.Forms.Internals.OverlayStack); the back key or a tap on its background
// closes it as a phone would.
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
            BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(BaseAnimation), typeof(PopupPage), null);

        public bool CloseWhenBackgroundIsClicked
        {
            get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
            set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
        }

        // How the popup comes and goes; nothing is drawn here, so it only carries its settings.
        public BaseAnimation Animation
        {
            get => (BaseAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        // A tap on the background around the popup (from the text screen or a test): closes the popup
        // when CloseWhenBackgroundIsClicked; false when it stays.
        public bool SendBackgroundClick() => CloseWhenBackgroundIsClicked && PopupNavigation.Close(this);

        // The back key closes the popup.
        protected override bool OnBackButtonPressed() => PopupNavigation.Close(this);
    }
}
