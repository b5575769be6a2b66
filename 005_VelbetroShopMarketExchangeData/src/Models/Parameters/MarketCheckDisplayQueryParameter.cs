/*
 * Holds filter values for a paged search over check display records. Paging and sorting come from
 * the PageSort base, and each criterion maps to its own snake_case JSON key.
 */
using Newtonsoft.Json;
using System;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// Every filter except Content is a non-nullable value type. A key left out of the JSON
    /// therefore binds 0 for ids and DateTime.MinValue for the two create-time bounds, not null, so
    /// an omitted filter cannot be told apart from an explicit 0.
    /// </summary>
    [JsonObject]
    public class MarketCheckDisplayQueryParameter : PageSort
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 门店任务明细记录ID
        /// </summary>
        [JsonProperty("mission_detail_record_id")]
        public long MissionDetailRecordId { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        /// <summary>
        /// 员工ID
        /// </summary>
        [JsonProperty("staff_id")]
        public long StaffId { get; set; }
        /// <summary>
        /// 陈列反馈文字
        /// </summary>
        [JsonProperty("content")]
        public string Content { get; set; }

        /// <summary>
        /// 创建开始时间
        /// </summary>
        [JsonProperty("start_create_time")]
        public DateTime StartCreateTime { get; set; }

        /// <summary>
        /// 创建结束时间
        /// </summary>
        [JsonProperty("end_create_time")]
        public DateTime EndCreateTime { get; set; }

        /// <summary>
        /// 货架位ID
        /// </summary>
        [JsonProperty("shelf_id")]
        public long ShelfId { get; set; }
    }
}
