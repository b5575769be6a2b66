using Newtonsoft.Json;
using System;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    [JsonObject]
  public  class PromotionTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }

        /// <summary>
        /// 优惠名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 报价单ID
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }

        /// <summary>
        /// 报价单
        /// </summary>
        [JsonProperty("channel_name")]
        public string ChannelName { get; set; }

        /// <summary>
        /// 最大参与次数
        /// </summary>
        [JsonProperty("max_amount")]
        public int MaxAmount { get; set; }

        /// <summary>
        /// 已参与次数
        /// </summary>
        [JsonProperty("matched_amount")]
        public int MatchedAmount { get; set; }


        /// <summary>
        /// 开始时间
        /// </summary>
        [JsonProperty("start_daatetime")]
        public DateTime StartDateTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [JsonProperty("end_datetime")]
        public DateTime EndDateTime { get; set; }

        /// <summary>
        /// 限购间隔
        /// </summary>
        [JsonProperty("limit_interval")]
        public int LimitInterval { get; set; }

        /// <summary>
        /// 限购数量
        /// </summary>
        [JsonProperty("limit_quanity")]
        public int LimitQuantity { get; set; }

        /// <summary>
        /// 优惠描述
        /// </summary>
        [JsonProperty("desc")]
        public string Desc { get; set; }

        /// <summary>
        /// 优惠类型
        /// </summary>
        [JsonProperty("promotion_type")]
        public int PromotionType { get; set; }

        /// <summary>
        /// 达成类型
        /// </summary>
        [JsonProperty("reach_type")]
        public int ReachType { get; set; }

        /// <summary>
        /// 优惠状态
        /// </summary>
        [JsonProperty("status")]
        public int Status { get; set; }

    }
}
