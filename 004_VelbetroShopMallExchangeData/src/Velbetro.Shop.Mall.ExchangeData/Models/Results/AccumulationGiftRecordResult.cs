/*
 * Gift record as returned to callers. It keeps every field of AccumulationGiftRecordTemplate and
 * adds three display strings: the promotion name, the SKU name and the voucher name. The class
 * only stores these strings and never fills them itself.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class AccumulationGiftRecordResult : AccumulationGiftRecordTemplate
    {
        /// <summary>
        /// 促销名称
        /// </summary>
        [JsonProperty("accumulation_name")]
        public string AccumulationName { get; set; }
        /// <summary>
        /// 商品sku名称
        /// </summary>
        [JsonProperty("product_sku_name")]
        public string ProductSkuName { get; set; }
        /// <summary>
        /// 代金券名称/标题
        /// </summary>
        [JsonProperty("voucher_name")]
        public string VoucherName { get; set; }


    }
}
