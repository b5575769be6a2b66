/*
 * Describes one product image record: its own id, the stored image id and that image's URL.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class ImgsInProductResult
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("img_id")]
        public long ImgId { get; set; }

        [JsonProperty("img_url")]
        public string ImgUrl { get; set; }
    }
}
