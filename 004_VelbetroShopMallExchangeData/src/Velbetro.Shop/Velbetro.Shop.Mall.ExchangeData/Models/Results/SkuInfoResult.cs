/*
 * Assembles one SKU's full view: base record, specification values, unit, pricing, selling
 * settings and SKU-level promotions.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
   public class SkuInfoResult
    {
        [JsonProperty("base_info")]
        public SkuResult BaseInfo { get; set; }

        [JsonProperty("specifications")]
        public List<SpecificationsInSkuResult> Specifications { get; set; }

        [JsonProperty("unit")]
        public ProductUnitResult Unit { get; set; }

        [JsonProperty("pricing")]
        public PricingInSkuResult Pricing { get; set; }

        /// <summary>
        /// The C# name SellingSetting maps to the sell_setting key.
        /// </summary>
        [JsonProperty("sell_setting")]
        public SellingInSkuResult SellingSetting { get; set; }

        [JsonProperty("promotions")]
        public List<ProductInPromotionResult> Promotions { get; set; }
    }
}
