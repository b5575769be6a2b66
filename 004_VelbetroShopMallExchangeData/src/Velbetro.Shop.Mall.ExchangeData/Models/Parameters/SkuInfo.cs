/*
 * A SKU template extended with an enabled flag, its own code, a purchase price, specifications and
 * a unit for JSON exchange.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class SkuInfo : SkuTemplate
    {
        /// <summary>
        /// The property is named isEnable but serializes as is_enable, so renaming the property
        /// leaves the JSON key unchanged.
        /// </summary>
        [JsonProperty("is_enable")]
        public bool isEnable { get; set; }

        /// <summary>
        /// 自编码
        /// </summary>
        [JsonProperty("own_code")]
        public string OwnCode { get; set; }

        /// <summary>
        /// 进货价格
        /// </summary>
        [JsonProperty("purchase_price")]
        public decimal PurchasePrice { get; set; }

        /// <summary>
        /// There is no initializer here or on Unit, so both are null when the JSON omits them.
        /// </summary>
        [JsonProperty("specifications")]
        public List<SpecificationsInSkuInfo> Specifications { get; set; }

        [JsonProperty("unit")]
        public ProductUnitInfo Unit { get; set; }

    }
}
