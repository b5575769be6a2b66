/*
 * Extends the product property template with the list of its values.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class ProductPropertyInfoResult : ProductPropertyTemplate
    {
        [JsonProperty("values")]
        public List<ProductPropertyValueResult> Values { get; set; }

        /// <summary>
        /// Values starts as an empty list, so code can add to it without a null check, and JSON
        /// that lacks a values key still gives an empty list.
        /// </summary>
        public ProductPropertyInfoResult()
        {
            this.Values = new List<ProductPropertyValueResult>();
        }
    }
}
