using Newtonsoft.Json;
using System;
using Velbetro.Shop.Analysis.ExchangeData.Enums;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Templates
{
    /// <summary>
    /// 自动统计日志
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class AutoStatisticTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 分析类型
        /// </summary>
        [JsonProperty("analysis_type")]
        public int AnalysisType { get; set; }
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
