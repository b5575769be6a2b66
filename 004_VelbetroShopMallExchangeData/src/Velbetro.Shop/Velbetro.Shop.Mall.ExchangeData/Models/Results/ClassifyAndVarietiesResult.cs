/*
 * Describes one classify entry with its id, name, image id and queue value, and nests the
 * varieties it holds as a list under the varieties key.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class ClassifyAndVarietiesResult
    {
        [JsonProperty("classify_id")]
        public long ClassifyId { get; set; }

        [JsonProperty("classify_name")]
        public string ClassifyName { get; set; }

        [JsonProperty("img_id")]
        public long ImgId { get; set; }

        [JsonProperty("queue")]
        public int Queue { get; set; }

        /// <summary>
        /// No constructor creates this list, so it stays null unless it is assigned or present in
        /// the JSON.
        /// </summary>
        [JsonProperty("varieties")]
        public List<VarietyInClassifyResult> Varieties { get; set; }
    }
}
