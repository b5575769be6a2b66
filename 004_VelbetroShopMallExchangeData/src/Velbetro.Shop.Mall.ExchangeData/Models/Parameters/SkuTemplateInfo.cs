/*
 * A SKU template with its specifications and unit attached under those JSON keys; both are null
 * when absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class SkuTemplateInfo : SkuTemplate
    {
        [JsonProperty("specifications")]
        public List<SpecificationsInSkuInfo> Specifications { get; set; }

        [JsonProperty("unit")]
        public ProductUnitInfo Unit { get; set; }
    }
}
