/*
 * Extends GroupProductTemplate with display fields for a product in a group: name, subhead, an
 * image id and its URL. Each is written under its own snake_case JSON key.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class GroupProductInfoResult : GroupProductTemplate
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "subhead")]
        public string Subhead { get; set; }

        [JsonProperty(PropertyName = "img_id")]
        public long ImgId { get; set; }

        [JsonProperty(PropertyName = "img_url")]
        public string ImgUrl { get; set; }
    }
}
