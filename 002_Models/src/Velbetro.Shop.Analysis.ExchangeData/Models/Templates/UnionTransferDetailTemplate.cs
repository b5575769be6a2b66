using System;
using Newtonsoft.Json;
using Velbetro.Shop.Analysis.ExchangeData.Enums;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Templates
{
    /// <summary>
    /// 银联转账明细模型
    /// </summary>
    [JsonObject]
    public class UnionTransferDetailTemplate
    {
        /// <summary>
        /// 编号
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 转账编号
        /// </summary>
        [JsonProperty("transfer_id")]
        public long TransferId { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty("order_id")]
        public long OrderId { get; set; }
        /// <summary>
        /// 订单金额
        /// </summary>
        [JsonProperty("order_price")]
        public decimal OrderPrice { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        [JsonProperty("pay_type")]
        public EPayOrderType PayType { get; set; }
        /// <summary>
        /// 支付金额
        /// </summary>
        [JsonProperty("pay_amount")]
        public decimal PayAmount { get; set; }
        /// <summary>
        /// 退款金额
        /// </summary>
        [JsonProperty("refund_amount")]
        public decimal RefundAmount { get; set; }
        /// <summary>
        /// 支付时间
        /// </summary>
        [JsonProperty("pay_time")]
        public DateTime PayTime { get; set; }
        /// <summary>
        /// 手续费
        /// </summary>
        [JsonProperty("fee")]
        public decimal Fee { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
    }
}
