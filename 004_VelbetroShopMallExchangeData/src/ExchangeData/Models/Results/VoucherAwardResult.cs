/*
 * Carries one received voucher to the client as JSON: Newtonsoft writes every public property here
 * under its snake_case name, adding this release's terms and counts to what VoucherAwardTemplate
 * holds.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    /// <summary>
    /// A voucher the customer received (or the detail of a release), with its release's terms.
    /// </summary>
    [JsonObject]
    public class VoucherAwardResult : VoucherAwardTemplate
    {
        [JsonProperty("value")]
        public decimal Value { get; set; }

        /// <summary>
        /// Kept as decimal, like Value and PriceSpread, so money amounts are not rounded by binary
        /// floating point.
        /// </summary>
        [JsonProperty("order_amount")]
        public decimal OrderAmount { get; set; }

        /// <summary>
        /// With Newtonsoft's default enum handling this is written as a number: All and COMMON both
        /// go out as 1.
        /// </summary>
        [JsonProperty("use_type")]
        public EVoucherUseType UseType { get; set; }

        [JsonProperty("voucher_type_name")]
        public string VoucherTypeName { get; set; }

        /// <summary>
        /// Also a number by default; UnUsed and Unused both serialize as 1, and ReceiveFinished as
        /// 5.
        /// </summary>
        [JsonProperty("award_status")]
        public EVoucherAwardStatus AwardStatus { get; set; }

        /// <summary>
        /// 距离满足使用条件还差的金额
        /// </summary>
        [JsonProperty("price_spread")]
        public decimal PriceSpread { get; set; }

        [JsonProperty("has_award")]
        public bool HasAward { get; set; }

        [JsonProperty("total_count")]
        public int TotalCount { get; set; }

        [JsonProperty("award_count")]
        public int AwardCount { get; set; }

        [JsonProperty("agency_name")]
        public string AgencyName { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// 适用商品
        /// </summary>
        [JsonProperty("products")]
        public List<ProductPromotionInfoResult> Products { get; set; }

        /// <summary>
        /// 适用分组
        /// </summary>
        [JsonProperty("groups")]
        public List<ProductPromotionInfoResult> Groups { get; set; }
    }
}
