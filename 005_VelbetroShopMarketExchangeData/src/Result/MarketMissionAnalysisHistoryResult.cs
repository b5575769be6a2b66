/*
 * Summary row per shop and mch with a last finish time and a total finish count for one type.
 */
using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class MarketMissionAnalysisHistoryResult
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        [JsonProperty("mch_id")]
        public long MchId { get; set; }

        /// <summary>
        /// Type is a plain int here. MarketMissionAnalysisResult uses EMarketMissionDetailType for
        /// the same key, so matching the two needs a cast.
        /// </summary>
        [JsonProperty("type")]
        public int Type { get; set; }

        [JsonProperty("last_finish_time")]
        public DateTime LastFinishTime { get; set; }

        [JsonProperty("total_finish_count")]
        public int TotalFinishCount { get; set; }
    }
}
