/*
 * Extends PageSort to query daily shelf occupancy, filtering by shop, classify and variety ids
 * over a start and end date. The JsonProperty attributes make Newtonsoft.Json use snake_case keys
 * such as shop_id and start_date, so JSON bodies must use those keys to bind.
 */
using Newtonsoft.Json;
using System;
using ValleLia;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class DailyShelfOccupancyQuery : PageSort
    {
        /// <summary>
        /// 自营店ID
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { set; get; }

        /// <summary>
        /// 分类ID
        /// </summary>
        [JsonProperty("classify_id")]
        public long ClassifyId { get; set; }

        /// <summary>
        /// 规格ID
        /// </summary>
        [JsonProperty("variety_id")]
        public long VarietyId { get; set; }

        /// <summary>
        /// 开始日期
        /// </summary>
        [JsonProperty("start_date")]
        public DateTime StartDate { set; get; }

        /// <summary>
        /// 结束日期
        /// </summary>
        [JsonProperty("end_date")]
        public DateTime EndDate { set; get; }
    }
}
