/*
 * Summarizes one product within a channel: record, product and channel ids, a quantity, minimum
 * and maximum values for price, quantity and starting order quantity, and a creation time.
 */
using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class ProductInfosInChannelResult
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("product_id")]
        public long ProductId { get; set; }
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }
        [JsonProperty("quantity")]
        public int Quantity { get; set; }
        /// <summary>
        /// Each Max and Min pair is two independent values; nothing in this type keeps Min at or
        /// below Max.
        /// </summary>
        [JsonProperty("max_price")]
        public decimal MaxPrice { get; set; }
        [JsonProperty("min_price")]
        public decimal MinPrice { get; set; }
        [JsonProperty("max_quantity")]
        public int MaxQuantity { get; set; }
        [JsonProperty("min_quantity")]
        public int MinQuantity { get; set; }
        [JsonProperty("max_start_order_quantity")]
        public int MaxStartOrderQuantity { get; set; }
        [JsonProperty("min_start_order_quantity")]
        public int MinStartOrderQuantity { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        [JsonProperty("created")]
        public DateTime Created { get; set; }
    }
}
