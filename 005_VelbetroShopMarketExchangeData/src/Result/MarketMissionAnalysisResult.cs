/*
 * Analysis result per mch, shop and detail type, with total, finished and waiting counts and a
 * list pairing detail record ids with question ids.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Velbetro.Shop.Market.ExchangeData.Enums;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class MarketMissionAnalysisResult
    {
        [JsonProperty("mch_id")]
        public long MchId { get; set; }

        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        [JsonProperty("type")]
        public EMarketMissionDetailType Type { get; set; }

        /// <summary>
        /// The three counts are stored independently, and nothing here derives one from the others.
        /// For example, 10 total and 7 finished yield 3 waiting only if the producer sets
        /// WaitFinishedCount to 3.
        /// </summary>
        [JsonProperty("total_count")]
        public int TotalCount { get; set; }

        [JsonProperty("finished_count")]
        public int FinishedCount { get; set; }

        [JsonProperty("wait_finished_count")]
        public int WaitFinishedCount { get; set; }

        /// <summary>
        /// Details has no initializer and is null until assigned.
        /// </summary>
        [JsonProperty("details")]
        public List<MissionAnalysisDetailRecord> Details { get; set; }
       
    }

    /// <summary>
    /// Pairs one mission detail record id with one question id.
    /// </summary>
    [JsonObject]
    public class MissionAnalysisDetailRecord
    {
        [JsonProperty("mission_detail_record_id")]
        public long MissionDetailRecordId { get; set; }

        [JsonProperty("question_id")]
        public long QuestionId { get; set; }
    }
}
