using System;
using Velbetro.Shop.Market.ExchangeData.Enums;
using Newtonsoft.Json;

namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 市场任务详情
    /// </summary>
    [JsonObject]
    public class MarketMissionDetailTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 外键-任务id
        /// </summary>
        [JsonProperty("mission_id")]
        public long MissionId { get; set; }

        /// <summary>
        /// 外键id
        /// </summary>
        [JsonProperty("foreign_id")]
        public long ForeignId { get; set; }

        /// <summary>
        /// 任务类型
        /// <see cref="EMarketMissionDetailType"/>
        /// </summary>
        [JsonProperty("type")]
        public EMarketMissionDetailType Type { get; set; }

        /// <summary>
        /// 完成次数
        /// </summary>
        [JsonProperty("finish_count")]
        public int FinishCount { get; set; }
    }
}
