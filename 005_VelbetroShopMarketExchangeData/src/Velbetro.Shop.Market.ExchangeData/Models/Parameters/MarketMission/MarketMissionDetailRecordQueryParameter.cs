/*
 * Carries the filter input for querying mission detail records, bound to snake_case JSON names
 * through Newtonsoft.Json, and inherits from PageSort.
 */
using Velbetro.Shop.Market.ExchangeData.Enums;
using Newtonsoft.Json;
using System;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters.MarketMission
{
    [JsonObject]
    public class MarketMissionDetailRecordQueryParameter : PageSort
    {
        /// <summary>
        /// Every member is a non-nullable value type, so an omitted JSON field leaves 0,
        /// DateTime.MinValue or the enum's 0 value. For Type, 0 is no member of
        /// EMarketMissionDetailType. For Status, 0 is All.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 任务人员绑定关系Id
        /// </summary>
        [JsonProperty("record_id")]
        public long RecordId { get; set; }

        /// <summary>
        /// 任务Id
        /// </summary>
        [JsonProperty("mission_id")]
        public long MissionId { get; set; }

        /// <summary>
        /// 详情Id
        /// </summary>
        [JsonProperty("mission_detail_id")]
        public long MissionDetailId { get; set; }

        /// <summary>
        /// 完成时间
        /// </summary>
        [JsonProperty("finish_time")]
        public DateTime FinishTime { get; set; }

        /// <summary>
        /// 任务状态
        /// </summary>
        [JsonProperty("status")]
        public EMarketMissionRecordStatus Status { get; set; }

        /// <summary>
        /// 任务类型
        /// </summary>
        [JsonProperty("type")]
        public EMarketMissionDetailType Type { get; set; }
    }
}
