/*
 * Group entry with counts: GroupTemplate plus the number of child groups and products. It also
 * writes the same classify name and image URL keys as GroupResult.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class GroupWithCountResult : GroupTemplate
    {
        [JsonProperty(PropertyName = "child_group_count")]
        public int ChildGroupCount { get; set; }

        [JsonProperty(PropertyName = "product_count")]
        public int ProductCount { get; set; }

        [JsonProperty(PropertyName = "classify_name")]
        public string ClassifyName { get; set; }

        [JsonProperty(PropertyName = "img_url")]
        public string ImgUrl { get; set; }
    }
}
