/*
 * A Miaosha template with its product lines, serialized under the products key; the list is null
 * when the key is absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class MiaoshaParameter : MiaoshaTemplate
    {
        [JsonProperty("products")]
        public List<MiaoshaProductParameter> Products { get; set; }
    }
}
