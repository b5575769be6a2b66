/*
 * Variety entry within a classify: an id, a name, an image id that reads 0 when unset, and an int
 * Queue serialized under the queue key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class VarietyInClassifyResult
    {
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "img_id")]
        public long ImgId { get; set; }

        [JsonProperty(PropertyName = "queue")]
        public int Queue { get; set; }
    }
}
