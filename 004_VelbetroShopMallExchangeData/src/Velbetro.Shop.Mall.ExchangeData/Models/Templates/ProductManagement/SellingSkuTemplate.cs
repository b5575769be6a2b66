/*
 * A JSON-mapped per-channel selling setup for a SKU. It holds order limits, the order interval,
 * the minimum order, stock on hand and the warning level.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// All values are plain ints with no validation here. A payload can carry a minimum order above
    /// the maximum, or a stock count below zero, and it will deserialize unchanged.
    /// </summary>
    [JsonObject]
    public class SellingSkuTemplate
    {

        /// <summary>
        /// 报价单id
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }

        /// <summary>
        /// 最大订购量
        /// </summary>
        [JsonProperty("limit_order_quantity")]
        public int LimitOrderQuantity { get; set; }

        /// <summary>
        /// 最大订购间隔
        /// </summary>
        [JsonProperty("limit_order_interval")]
        public int LimitOrderInterval { get; set; }

        /// <summary>
        /// 最小订购量
        /// </summary>
        [JsonProperty("mini_order_quantity")]
        public int MiniOrderQuantity { get; set; }

        /// <summary>
        /// 库存量
        /// </summary>
        [JsonProperty("quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// 警戒量
        /// </summary>
        [JsonProperty("warning_quantity")]
        public int WarningQuantity { get; set; }

    }
}
