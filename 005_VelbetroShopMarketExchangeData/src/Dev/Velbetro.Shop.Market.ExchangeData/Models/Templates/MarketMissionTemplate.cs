using System;
using Velbetro.Shop.Market.ExchangeData.Enums;
using Newtonsoft.Json;

namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 市场任务
    /// </summary>
    [JsonObject]
    public class MarketMissionTemplate
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 订单管理员Id
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }

        /// <summary>
        /// 任务标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 任务描述
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
       
        /// <summary>
        /// 任务类型
        /// </summary>
        [JsonProperty("type")]
        public EMarketMissionType Type { get; set; }

        /// <summary>
        /// 状态 
        /// </summary>
        [JsonProperty("status")]
        public EMarketMissionStatus Status { get; set; }

        /// <summary>
        /// 失效日期
        /// </summary>
        [JsonProperty("expiry_date")]
        public DateTime ExpiryDate { get; set; }

        /// <summary>
        /// 提醒时间 单位：天
        /// </summary>
        [JsonProperty("warn_days")]
        public int WarnDays { get; set; }

        /// <summary>
        /// 是否强制任务
        /// </summary>
        [JsonProperty("is_necessary")]
        public bool IsNecessary { get; set; }

        /// <summary>
        /// 任务总数
        /// </summary>
        [JsonProperty("mission_count")]
        public int MissionCount { get; set; }

        /// <summary>
        /// 执行次数
        /// </summary>
        [JsonProperty("execute_count")]
        public int ExecuteCount { get; set; }

        /// <summary>
        /// 是否删除  
        /// </summary>
        [JsonProperty("is_del")]
        public bool IsDel { get; set; }

    }
}
