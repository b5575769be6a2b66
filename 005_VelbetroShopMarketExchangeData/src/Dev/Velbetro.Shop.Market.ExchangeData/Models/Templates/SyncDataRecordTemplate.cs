using Newtonsoft.Json;
using System;
using Velbetro.Shop.Market.ExchangeData.Enums;

namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 同步数据记录表
    /// </summary>
    [JsonObject]
    public class SyncDataRecordTemplate
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 序列Id
        /// </summary>
        [JsonProperty("sequence_id")]
        public string SequenceId { get; set; }

        /// <summary>
        /// 同步数据类型
        /// </summary>
        [JsonProperty("type")]
        public ESyncDataType Type { get; set; }

        /// <summary>
        /// 同步数据状态
        /// </summary>
        [JsonProperty("status")]
        public ESyncDataStatus Status { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 完成时间
        /// </summary>
        [JsonProperty("finish_time")]
        public DateTime FinishTime { get; set; }


    }
}
