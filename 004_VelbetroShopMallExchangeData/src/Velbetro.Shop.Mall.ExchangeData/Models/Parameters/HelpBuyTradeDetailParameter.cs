/*
 * Names a trade and the customer whose trade detail is requested.
 */
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class HelpBuyTradeDetailParameter
    {
        public Int64 TradeId { get; set; }

        public Int64 CustomerId { get; set; }
    }
}
