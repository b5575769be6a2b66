/*
 * Request data for completing a trade paid in cash: the trade, the trader's id and nick, the
 * module flags, and whether to push a notification.
 */
using Velbetro.Shop.Base.Models;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class CompleteTradeByCashParameter : IModuleParameter
    {
        public long TradeId { get; set; }

        public long TraderId { get; set; }

        public string TraderNick { get; set; }

        public int UsingModules { get; set; }

        /// <summary>
        /// 是否推送通知
        /// </summary>
        public bool PushNotification { get; set; }
    }
}
