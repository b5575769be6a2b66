/*
 * Rule detail row made of the rule template fields plus the product and voucher data a rule refers
 * to, each bound to a snake_case key. The two usage dates are non-nullable DateTime, so a row that
 * omits them reads back as DateTime.MinValue.
 */
using Newtonsoft.Json;
using System;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class AccumulationRuleInfoResult : AccumulationRuleTemplate
    {
        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty("product_name")]
        public string ProductName { set; get; }
        /// <summary>
        /// skuId
        /// </summary>
        [JsonProperty("product_sku")]
        public string ProductSku { set; get; }
        /// <summary>
        /// 商品编号
        /// </summary>
        [JsonProperty("product_code")]
        public string ProductCode { set; get; }
        /// <summary>
        /// The voucher value below is a decimal, so amounts keep exact cents.
        /// </summary>
        [JsonProperty("voucher_name")]
        public string VoucherName { set; get; }
        /// <summary>
        /// VoucherTotalCount and VoucherAwardCount are separate ints, and nothing here keeps the
        /// award count at or below the total.
        /// </summary>
        [JsonProperty("voucher_total_count")]
        public int VoucherTotalCount { set; get; }

        [JsonProperty("voucher_award_count")]
        public int VoucherAwardCount { set; get; }
        [JsonProperty("voucher_value")]
        public decimal VoucherValue { set; get; }

        /// <summary>
        /// 抵用券使用开始日期
        /// </summary>
        [JsonProperty("voucher_usage_start")]
        public DateTime VoucherUsageStart { set; get; }
        /// <summary>
        /// 抵用券使用结束日期
        /// </summary>
        [JsonProperty("voucher_usage_end")]
        public DateTime VoucherUsageEnd { set; get; } 



    }
}
