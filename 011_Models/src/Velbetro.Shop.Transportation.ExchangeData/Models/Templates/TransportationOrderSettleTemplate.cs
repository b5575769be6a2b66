/*
 * Holds a settlement entry for a transportation order, recording the received, abated and refunded
 * amounts alongside a creator, a remark and a creation time. The amounts are decimal, so
 * Newtonsoft parses them without binary floating-point rounding.
 */
using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Templates
{
    /// <summary>
    /// The three amounts are stored separately and no total is derived here. Each missing key reads
    /// as 0; for example, JSON without refund_price gives RefundPrice = 0.
    /// </summary>
    [JsonObject]
    public class TransportationOrderSettleTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }

        /// <summary>
        /// 配送单编号
        /// </summary>
        [JsonProperty("transportation_order_id")]
        public long TransportationOrderId { set; get; }

        /// <summary>
        /// 结算备注创建人
        /// </summary>
        [JsonProperty("creator")]
        public string Creator { set; get; }

        /// <summary>
        /// 实收金额
        /// </summary>
        [JsonProperty("receipt_price")]
        public decimal ReceiptPrice { set; get; }

        /// <summary>
        /// 减免金额
        /// </summary>
        [JsonProperty("abate_price")]
        public decimal AbatePrice { set; get; }

        /// <summary>
        /// 退款金额
        /// </summary>
        [JsonProperty("refund_price")]
        public decimal RefundPrice { set; get; }

        /// <summary>
        /// 备注信息
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { set; get; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { set; get; }
    }
}
