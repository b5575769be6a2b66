using ValleLia;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    /// <summary>
    /// A page of the customer's trades, filtered by status, trade number and product name.
    /// </summary>
    public class TradeListQuery : PageSort
    {
        public long TradeId { get; set; }

        public string ProductName { get; set; }

        public int TradeStatus { get; set; }

        public bool IsSwitchAgency { get; set; }
    }
}
