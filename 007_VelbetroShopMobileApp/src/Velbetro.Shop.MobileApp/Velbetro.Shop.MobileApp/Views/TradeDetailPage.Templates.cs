using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    public partial class TradeDetailPage
    {
        /// <summary>
        /// Gets the template of a line of a cash order (TradeOrderViewModel): prices, discounts and total.
        /// </summary>
        public DataTemplate OrderTemplate => CreateOrderTemplate();

        /// <summary>
        /// Gets the template of a line of a points order: its points and total points.
        /// </summary>
        public DataTemplate PointsOrderTemplate => new DataTemplate(CreateTradeProductView);
    }
}
