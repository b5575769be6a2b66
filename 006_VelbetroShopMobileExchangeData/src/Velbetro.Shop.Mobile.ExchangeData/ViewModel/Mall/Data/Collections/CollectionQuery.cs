using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Collections
{
    /// <summary>
    /// Whether the customer collected a product.
    /// </summary>
    public class CollectionQuery
    {
        public long ProductId { get; set; }

        public EMallType MallType { get; set; }

        public bool IsSwitchAgency { get; set; }
    }
}
