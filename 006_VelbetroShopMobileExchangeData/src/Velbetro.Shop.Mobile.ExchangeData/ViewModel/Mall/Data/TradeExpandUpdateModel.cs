using Velbetro.Shop.User.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    /// <summary>
    /// Recomputes a trade's delivery price for the delivery address.
    /// </summary>
    public class TradeExpandUpdateModel
    {
        public long TradeId { get; set; }

        public AddressParameter Address { get; set; }

        public int ProductCount { get; set; }

        public bool IsSwitchAgency { get; set; }
    }
}
