/*
 * Newtonsoft.Json maps a scheduled shop to the keys id, name, duration and status, and status is
 * carried as a string.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class DutySchedulingShopResult
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("duration")]
        public int Duration { get; set; }
        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
