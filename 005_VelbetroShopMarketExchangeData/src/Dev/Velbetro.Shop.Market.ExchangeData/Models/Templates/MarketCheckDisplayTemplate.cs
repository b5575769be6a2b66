using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 市场检查陈列
    /// </summary>
    [JsonObject]
    public class MarketCheckDisplayTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 任务详情记录id
        /// </summary>
        [JsonProperty("mission_detail_record_id")]
        public long MissionDetailRecordId { get; set; }

        /// <summary>
        /// 店铺ID
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        /// <summary>
        /// 店员ID
        /// </summary>
        [JsonProperty("staff_id")]
        public long StaffId { get; set; }

        /// <summary>
        /// 自由描述
        /// </summary>
        [JsonProperty("content")]
        public string Content { get; set; }

        /// <summary>
        /// 图集合
        /// </summary>
        [JsonProperty("imgs")]
        public string Imgs { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 货架ID
        /// </summary>
        [JsonProperty("shelf_id")]
        public long ShelfId { get; set; }



    }
}
