using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    public partial class ProcessPaymentPage
    {
        /// <summary>
        /// Gets the template of the receiver's address (a Modles.Trade of the view model's ItemTrade).
        /// </summary>
        public DataTemplate ReceiverAddressTemplate => CreateReceiverAddressTemplate();
    }
}
