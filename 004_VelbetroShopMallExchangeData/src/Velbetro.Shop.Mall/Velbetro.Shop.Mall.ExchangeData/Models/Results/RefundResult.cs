/*
 * Describes one refund with its detail lines, customer contact data and trade totals, on top of
 * the refund template fields. Details holds RefundDetailResult items. The trade amounts are
 * decimals, while the product count is an int.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Templates;
    using Newtonsoft.Json;

    /// <summary>
    /// With OptIn, only the members marked with JsonProperty here and in the template are
    /// serialised. Details has no initialiser, so it stays null until it is assigned or the JSON
    /// carries a details key.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class RefundResult : RefundTemplate
    {
        /// <summary>
        /// 退款明细
        /// </summary>
        [JsonProperty("details")]
        public List<RefundDetailResult> Details { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        [JsonProperty("customer_name")]
        public string CustomerName { get; set; }

        /// <summary>
        /// 客户手机号
        /// </summary>
        [JsonProperty("customer_mobile")]
        public string CustomerMobile { get; set; }

        /// <summary>
        /// 头像url
        /// </summary>
        [JsonProperty("avatar_url")]
        public string AvatarUrl { get; set; }

        /// <summary>
        /// 实收款
        /// </summary>
        [JsonProperty("trade_receipt_price")]
        public decimal TradeReceiptPrice { get; set; }

        /// <summary>
        /// 总数量
        /// </summary>
        [JsonProperty("trade_product_count")]
        public int TradeProductCount { get; set; }

        /// <summary>
        /// 总价
        /// </summary>
        [JsonProperty("trade_total_price")]
        public decimal TradeTotalPrice { get; set; }

        /// <summary>
        /// 线上金额
        /// </summary>
        [JsonProperty("trade_online_price")]
        public decimal TradeOnlinePrice { get; set; }

        /// <summary>
        /// 线下金额
        /// </summary>
        [JsonProperty("trade_offline_price")]
        public decimal TradeOfflinePrice { get; set; }
    }
}
