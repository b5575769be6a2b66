/*
 * Group list entry: GroupTemplate plus a classify name and image URL, the same two keys
 * GroupWithCountResult also writes.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class GroupResult : GroupTemplate
    {
        [JsonProperty(PropertyName = "classify_name")]
        public string ClassifyName { get; set; }

        [JsonProperty(PropertyName = "img_url")]
        public string ImgUrl { get; set; }
    }
}
