using Velbetro.Shop.MobileApp.Localizations;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// The order a used voucher went to, as the voucher details open it: its number. The order details page
    /// (TradeDetailPage with TradeDetailViewModel) is out of this build.
    /// </summary>
    public partial class TradeDetailPage : ContentPage
    {
        public TradeDetailPage(long tradeId)
        {
            ClassId = "TradeDetailPage";
            Title = MobileResources.MyTradeList;
            Content = new Label { Text = tradeId.ToString() };
        }
    }
}
