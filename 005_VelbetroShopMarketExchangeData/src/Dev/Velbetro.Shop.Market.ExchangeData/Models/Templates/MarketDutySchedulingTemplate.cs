using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 商超值班调度
    /// </summary>
    [JsonObject]
    public class MarketDutySchedulingTemplate
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 订单管理员
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        /// <summary>
        /// 市场督导员ID
        /// </summary>
        [JsonProperty("sv_id")]
        public long SvId { get; set; }
        /// <summary>
        /// 市场ID
        /// </summary>
        [JsonProperty("mch_id")]
        public long MchId { get; set; }
        /// <summary>
        /// 商超Id
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }
        /// <summary>
        /// 商超名称
        /// </summary>
        [JsonProperty("shop_name")]
        public string ShopName { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        [JsonProperty("date")]
        public DateTime Date { get; set; }
        /// <summary>
        /// 工时 小时
        /// </summary>
        [JsonProperty("duration")]
        public int Duration { get; set; }
        /// <summary>
        /// 状态 0未签到 1已签到 
        /// </summary>
        [JsonProperty("status")]
        public int Status { get; set; }
        /// <summary>
        /// 商超显示位置
        /// </summary>
        [JsonProperty("order_num")]
        public int OrderNum { get; set; }


    }
}
