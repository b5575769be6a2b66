/*
 * Template-side counterpart of SkuInfoResult, holding a SKU template's base info, specifications
 * and unit, without pricing, selling settings or promotions.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class SkuTemplateInfoResult
    {
        [JsonProperty("base_info")]
        public SkuTemplateResult BaseInfo { get; set; }

        [JsonProperty("specifications")]
        public List<SpecificationsInSkuResult> Specifications { get; set; }

        [JsonProperty("unit")]
        public ProductUnitResult Unit { get; set; }

    }
}
