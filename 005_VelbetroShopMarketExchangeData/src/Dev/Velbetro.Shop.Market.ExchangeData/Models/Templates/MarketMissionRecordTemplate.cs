using System;
using Velbetro.Shop.Base.Enums;
using Velbetro.Shop.Market.ExchangeData.Enums;
using Newtonsoft.Json;
namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 商超任务主记录
    /// </summary>
    [JsonObject]
    public class MarketMissionRecordTemplate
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
        /// 市场ID
        /// </summary>
        [JsonProperty("mch_id")]
        public long MchId { get; set; }

        /// <summary>
        /// 商超ID
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        /// <summary>
        /// 完成时间
        /// </summary>
        [JsonProperty("finish_time")]
        public DateTime FinishTime { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty("status")]
        public EMarketMissionMainRecordStatus Status { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 数据状态
        /// </summary>
        [JsonProperty("data_status")]
        public EDataStatus DataStatus { get; set; }

    }
}
