/*
 * Looks up one SKU at a delivery shop across a set of channels; the constructor starts the channel
 * list empty so ids can be added directly.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class SkuIdForChannelListQuery
    {
        public long DeliveryShopId { get; set; }

        public List<long> ChannelIdList { get; set; }

        public long SkuId { get; set; }

        public SkuIdForChannelListQuery()
        {
            this.ChannelIdList = new List<long>();
        }
    }
}
