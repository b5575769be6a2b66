/*
 * Bundles every list a mission download returns in one response object. The seven lists are
 * missions, their details, permissions, records, detail records, analysis history and execute
 * counts, each under its own snake_case key.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class MarketMissionDownloadResult
    {
        [JsonProperty("mission_list")]
        public List<MarketMissionResult> MissionList { get; set; }

        [JsonProperty("mission_detail_list")]
        public List<MarketMissionDetailResult> MissionDetailList { get; set; }

        [JsonProperty("permission_list")]
        public List<MarketMissionPermissionResult> PermissionList { get; set; }

        [JsonProperty("mission_record_list")]
        public List<MarketMissionRecordResult> MissionRecordList { get; set; }

        [JsonProperty("mission_detail_record_list")]
        public List<MarketMissionDetailRecordResult> MissionDetailRecordList { get; set; }

        [JsonProperty("history_list")]
        public List<MarketMissionAnalysisHistoryResult> HistoryList { get; set; }

        [JsonProperty("execute_list")]
        public List<MarketMissionExecuteCountResult> ExecuteList { get; set; }

        /// <summary>
        /// The constructor creates all seven lists empty. Consumers can therefore iterate or add
        /// without null checks, and an empty download serializes as empty arrays rather than null.
        /// When Json.NET populates an instance, by default it adds into these existing lists.
        /// </summary>
        public MarketMissionDownloadResult()
        {
            MissionList = new List<MarketMissionResult>();

            MissionDetailList = new List<MarketMissionDetailResult>();

            PermissionList = new List<MarketMissionPermissionResult>();

            MissionRecordList = new List<MarketMissionRecordResult>();

            MissionDetailRecordList = new List<MarketMissionDetailRecordResult>();

            HistoryList = new List<MarketMissionAnalysisHistoryResult>();

            ExecuteList = new List<MarketMissionExecuteCountResult>();
        }
    }
}
