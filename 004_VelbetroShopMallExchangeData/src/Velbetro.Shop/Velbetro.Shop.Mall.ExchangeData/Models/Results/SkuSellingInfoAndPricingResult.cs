/*
 * Adds cost and earned points, a price, the name of the person who set the price, and channel and
 * status info to a selling SKU result. It inherits that result's ids, creation time and template
 * fields.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class SkuSellingInfoAndPricingResult:SellingSkuResult
    {
        [JsonProperty("cost_points")]
        public int CostPoints { get; set; }

        [JsonProperty("get_points")]
        public int GetPoints { get; set; }

        [JsonProperty("price")]
        public decimal Price { get; set; }

        /// <summary>
        /// PricingedMan holds a name as text, not an id.
        /// </summary>
        [JsonProperty("pricinged_man")]
        public string PricingedMan { get; set; }

        #region 加入通道和状态

        /// <summary>
        /// 通道名称
        /// </summary>
        [JsonProperty("channel_name")]
        public string ChannelName { get; set; }

        /// <summary>
        /// 产品状态
        /// </summary>
        [JsonProperty("status")]
        public int Status { get; set; }

        /// <summary>
        /// 产品状态描述
        /// </summary>
        [JsonProperty("status_desc")]
        public string StatusDesc { get; set; }

        #endregion
    }
}
