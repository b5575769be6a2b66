/*
 * Lookup key for order extension rows: one transportation order plus trade ids. It has no PageSort
 * base, so it carries no paging.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class TransportationOrderExtensionQuery
    {
        public long TransportationOrderId { get; set; }
        public List<long> TradeIds { get; set; }
    }
}
