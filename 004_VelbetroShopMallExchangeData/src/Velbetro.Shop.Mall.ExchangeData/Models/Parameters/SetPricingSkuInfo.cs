/*
 * Applies one SKU pricing to an agency and delivery shop across channels; the channel list starts
 * empty rather than null.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class SetPricingSkuInfo
    {
        public PricingSkuInfo PricingSkuInfo { get; set; }

        public long AgencyId { get; set; }

        public long DeliveryShopId { get; set; }

        public List<long> ChannelIdList { get; set; }=new List<long>();
    }
}
