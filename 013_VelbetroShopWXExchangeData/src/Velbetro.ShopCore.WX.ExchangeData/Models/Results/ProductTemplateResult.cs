/*
 * JSON shape for a product template record. It derives from no template class despite its name.
 */
using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.WX.ExchangeData.Models.Results
{
    [JsonObject]
    public class ProductTemplateResult
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("subhead")]
        public string Subhead { get; set; }
        [JsonProperty("brand")]
        public string Brand { get; set; }
        [JsonProperty("detail")]
        public string Detail { get; set; }
        /// <summary>
        /// Non-nullable, so Newtonsoft throws on a JSON null here, and a missing key leaves
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("created")]
        public DateTime Created { get; set; }
    }
}
