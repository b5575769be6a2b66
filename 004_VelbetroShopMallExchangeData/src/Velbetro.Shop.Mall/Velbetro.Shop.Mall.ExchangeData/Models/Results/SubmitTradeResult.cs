/*
 * Holds the outcome of submitting a trade: its ID, the delivering shop ID, the trade IDs set for
 * automatic delivery and a Xendit invoice URL.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using System.Collections.Generic;
    public class SubmitTradeResult
    {
        /// <summary>
        /// 交易ID
        /// </summary>
        public long TradeId { get; set; }
        /// <summary>
        /// 发货单位
        /// 线上一键发货的时候
        /// </summary>
        public long DeliveryShopId { get; set; }
        /// <summary>
        /// 自动发货的交易列表
        /// </summary>
        public List<long> AutoDeliveryTradeIds { get; set; }
        /// <summary>
        /// No JSON attributes here, so names serialise as written; AutoDeliveryTradeIds is null
        /// until assigned.
        /// </summary>
        public string XenditInvoicesURL { get; set; }
    }
}
