/*
 * Shows a payment-closing popup bound to a ClosePaymentViewModel, counting down once per second in
 * the MessageTimer label and closing itself at zero unless closing was already chosen.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.ViewModels;
 
namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupClosePayment 
    { 
        private readonly ClosePaymentViewModel viewModel; 
        public PopupClosePayment()
        {
            this.ClassId = "PopupSearchAddress";
            InitializeComponent();
            this.viewModel = new ClosePaymentViewModel();
            this.BindingContext = this.viewModel;
            // Background taps don't dismiss the popup; the countdown or the view model closes it.
            this.CloseWhenBackgroundIsClicked = false;

            // Starting at 4, ticks display 4s through 1s, and the following tick closes the popup.
            int intTimerSecond = 4;
            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                if (intTimerSecond == 0 && !viewModel.IsChoseClose)
                {
                    viewModel.ClosePopup();
                    return false;
                }
                Device.BeginInvokeOnMainThread(() =>
                {
                    MessageTimer.Text = intTimerSecond +"s";
                    intTimerSecond--;
                });
                // Returning false stops the timer after the user chose to close, so no automatic
                // close follows.
                if (viewModel.IsChoseClose)
                {
                    return false;
                }
                return true;
            });
        }
    }
}
