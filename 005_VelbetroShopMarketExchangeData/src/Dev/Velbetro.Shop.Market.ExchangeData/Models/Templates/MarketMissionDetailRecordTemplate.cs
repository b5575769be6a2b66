using System;
using Velbetro.Shop.Base.Enums;
using Velbetro.Shop.Market.ExchangeData.Enums;
using Newtonsoft.Json;
namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 商超任务主记录详情
    /// </summary>
    [JsonObject]
    public class MarketMissionDetailRecordTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 外键-市场任务id
        /// </summary>
        [JsonProperty("mission_id")]
        public long MissionId { get; set; }

        /// <summary>
        /// 市场任务详情id
        /// </summary>
        [JsonProperty("mission_detail_id")]
        public long MissionDetailId { get; set; }

        /// <summary>
        /// 完成时间
        /// </summary>
        [JsonProperty("finish_time")]
        public DateTime FinishTime { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty("status")]
        public EMarketMissionRecordStatus  Status { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { get; set; }
        /// <summary>
        /// 记录Id
        /// </summary>
        [JsonProperty("record_id")]
        public long RecordId { get; set; }
        /// <summary>
        /// 任务类型
        /// <see cref="EMarketMissionDetailType"/>
        /// </summary>
        [JsonProperty("type")]
        public EMarketMissionDetailType Type { get; set; }

        /// <summary>
        /// 执行次数
        /// </summary>
        [JsonProperty("execute_count")]
        public int Execute_Count { get; set; }

        /// <summary>
        /// 是否必须
        /// </summary>
        [JsonProperty("is_necessary")]
        public bool IsNecessary { get; set; }
        /// <summary>
        /// 数据状态
        /// </summary>
        [JsonProperty("data_status")]
        public EDataStatus DataStatus { get; set; }

    }
}
