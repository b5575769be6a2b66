/*
 * Adds an image URL, serialized as img_url, to the classify template's fields.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class ClassifyResult:ClassifyTemplate
    {
        [JsonProperty("img_url")]
        public string ImgUrl { get; set; }
    }
}
