/*
 * Row holding how many times one mission was executed for a given mch and shop. Lists of these
 * rows fill MarketMissionDownloadResult.ExecuteList.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class MarketMissionExecuteCountResult
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("mch_id")]
        public long MchId { get; set; }

        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        [JsonProperty("mission_id")]
        public long MissionId { get; set; }

        [JsonProperty("execute_count")]
        public int ExecuteCount { get; set; }
    }
}
