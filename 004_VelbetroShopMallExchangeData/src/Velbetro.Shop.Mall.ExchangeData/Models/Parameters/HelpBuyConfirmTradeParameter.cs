/*
 * Names the trade to confirm and its merchant id.
 */
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class HelpBuyConfirmTradeParameter
    {
        public Int64 TradeId { get; set; }

        public Int64 MchId { get; set; }
    }
}
