/*
 * A JSON-mapped record for one channel's pricing of a SKU (stock-keeping unit) under
 * Newtonsoft.Json: points spent and points earned as whole numbers, plus price and discounted
 * total as decimals.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// Each JsonProperty string is the wire name. Renaming a C# property leaves the JSON unchanged,
    /// but editing the string breaks payloads in either direction.
    /// </summary>
    [JsonObject]
   public class PricingSkuTemplate
    {
        /// <summary>
        /// 报价单id
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }

        /// <summary>
        /// 花费积分
        /// </summary>
        [JsonProperty("cost_points")]
        public int CostPoints { get; set; }

        /// <summary>
        /// 回馈积分
        /// </summary>
        [JsonProperty("get_points")]
        public int GetPoints { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        [JsonProperty("price")]
        public decimal Price { get; set; }

        /// <summary>
        /// 折扣后价格
        /// </summary>
        [JsonProperty("after_discount_total_price")]
        public decimal AfterDiscountTotalPrice { get; set; }

        /// <summary>
        /// 核价人
        /// </summary>
        [JsonProperty("pricinged_man")]
        public string PricingedMan { get; set; }

    }
}
