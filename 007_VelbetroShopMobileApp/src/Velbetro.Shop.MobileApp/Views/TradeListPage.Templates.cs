using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    public partial class TradeListPage
    {
        /// <summary>
        /// Gets the template of an order in the list (TradeAndOrders): its number and status, its lines (the
        /// GeneralTemplate or, for a points order, the IntegralTemplate), its total, time and actions.
        /// </summary>
        public DataTemplate TradeTemplate => new DataTemplate(LoadTradeCellTemplate);
    }
}
