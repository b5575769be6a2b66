/*
 * Variety row with a name, an image id, an int queue value and its classify id. That classify id
 * is the same kind of id carried by MarketProductResult.ClassifyId.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class MarketVerietyResult
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("img_id")]
        public long ImgId { get; set; }

        [JsonProperty("queue")]
        public int Queue { get; set; }

        [JsonProperty("classify_id")]
        public long ClassifyId { get; set; }
    }
}
