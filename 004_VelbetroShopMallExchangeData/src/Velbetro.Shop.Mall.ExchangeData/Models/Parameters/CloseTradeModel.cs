/*
 * Names the trade to close and whether to switch agency.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class CloseTradeModel
    {
        public long TradeId { get; set; }

        public bool IsSwitchAgency { get; set; }
    }
}
