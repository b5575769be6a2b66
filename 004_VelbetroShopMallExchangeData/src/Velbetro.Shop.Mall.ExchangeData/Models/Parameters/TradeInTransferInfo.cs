namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 回款确认列表
    /// </summary>
    public class TradeInTransferInfo
    {
        /// <summary>
        /// 渠道ID
        /// </summary>
        public long AgencyId { get; set; }
        /// <summary>
        /// 清算批次号
        /// </summary>
        public string BatchNo { get; set; }
        /// <summary>
        /// 购物单ID
        /// </summary>
        public long TradeId { get; set; }
        /// <summary>
        /// 在线支付金额总和
        /// </summary>
        public decimal OnlinePrice { get; set; }
        /// <summary>
        /// 线下支付金额总和
        /// </summary>
        public decimal OfflinePrice { get; set; }
        /// <summary>
        /// 退款总退款
        /// </summary>
        public decimal RefundPrice { get; set; }
        /// <summary>
        /// 订单交易完成数量
        /// </summary>
        public int FinishedTradeCount { get; set; }
    }
}
