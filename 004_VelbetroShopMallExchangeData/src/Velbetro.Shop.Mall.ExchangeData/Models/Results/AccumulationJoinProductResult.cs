/*
 * Participating SKU row that adds a product name, a SKU name and a code to
 * AccumulationJoinProductTemplate, plus a read-only combined name.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class AccumulationJoinProductResult: AccumulationJoinProductTemplate
    {
        [JsonProperty("product_name")]
        public string ProductName { set; get; }
        [JsonProperty("sku_name")]
        public string SkuName { set; get; }
        [JsonProperty("code")]
        public string Code { set; get; }

        /// <summary>
        /// Computed on every read as ProductName, a space, then SkuName, so "Tea" and "500g" give
        /// "Tea 500g". A null part concatenates as empty, so a null SkuName gives "Tea ". With no
        /// setter, this key is written out but never set when reading.
        /// </summary>
        [JsonProperty("product_sku_name")]
        public string ProductSkuName { get {
               return ProductName +" "+ SkuName;
            } 
        }
    }
}
