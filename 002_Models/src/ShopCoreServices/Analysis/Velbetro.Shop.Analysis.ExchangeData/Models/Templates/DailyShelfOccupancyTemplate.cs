using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Templates
{
    /// <summary>
    /// 店内商品统计
    /// </summary>
    public class DailyShelfOccupancyTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 门店
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }
        /// <summary>
        /// 商品类目
        /// </summary>
        [JsonProperty("classify_id")]
        public long ClassifyId { get; set; }
        /// <summary>
        /// 商品品种
        /// </summary>
        [JsonProperty("variety_id")]
        public long VarietyId { get; set; }
        /// <summary>
        /// 自有商品
        /// </summary>
        [JsonProperty("self_product_quantity")]
        public int SelfProductQuantity { get; set; }
        /// <summary>
        /// 外来商品
        /// </summary>
        [JsonProperty("outer_product_quantity")]
        public int OuterProductQuantity { get; set; }
        /// <summary>
        /// 商品占用率
        /// </summary>
        [JsonProperty("occupancy_rate")]
        public double OccupancyRate { get; set; }
        /// <summary>
        /// 统计日期
        /// </summary>
        [JsonProperty("date")]
        public DateTime Date { get; set; }
    }
}
