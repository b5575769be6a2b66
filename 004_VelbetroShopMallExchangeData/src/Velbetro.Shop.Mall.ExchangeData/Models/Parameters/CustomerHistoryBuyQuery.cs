/*
 * Asks for a customer's past purchases in one channel, limited to the listed SKU ids.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class CustomerHistoryBuyQuery
    {
        public long CustomerId { get; set; }

        public long ChannelId { get; set; }

        public List<long> SkuIds { get; set; }
    }
}
