using System.Collections.Generic;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Collections
{
    /// <summary>
    /// Collects (or uncollects) products and points products.
    /// </summary>
    public class SetCollectionParameter
    {
        public bool IsCollect { get; set; }

        public List<long> ProductIds { get; set; }

        public List<long> CreditProductIds { get; set; }

        public bool IsSwitchAgency { get; set; }
    }
}
