/*
 * Extends the pricing SKU template with ids that tie the record to a product and a SKU, a deletion
 * flag and a creation time.
 */
using Newtonsoft.Json;
using System;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class PricingSkuResult : PricingSkuTemplate
    {
        /// <summary>
        /// Id is this pricing record's own key and is separate from SkuId.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        [JsonProperty("sku_id")]
        public long SkuId { get; set; }

        [JsonProperty("is_del")]
        public bool IsDel { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        [JsonProperty("created")]
        public DateTime Created { get; set; }
    }
}
