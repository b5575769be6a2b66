/*
 * One product line of a Miaosha. It ties a SKU and product to a channel and promotion and adds the
 * price, total and remaining stock, a per-customer limit, a sort order and a deletion flag, all
 * under snake-case JSON keys.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class MiaoshaProductParameter
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }

        [JsonProperty("promotion_id")]
        public long PromotionId { get; set; }

        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        [JsonProperty("sku_id")]
        public long SkuId { get; set; }

        [JsonProperty("price")]
        public decimal Price { get; set; }

        [JsonProperty("total_quantity")]
        public int TotalQuantity { get; set; }

        /// <summary>
        /// Stored apart from TotalQuantity; nothing in this class keeps it at or below that total.
        /// </summary>
        [JsonProperty("remain_quantity")]
        public int RemainQuantity { get; set; }

        /// <summary>
        /// A plain int, so the class itself does not reject zero or negative values.
        /// </summary>
        [JsonProperty("limit_per_customer")]
        public int LimitPerCustomer { get; set; }

        [JsonProperty("sort_order")]
        public int SortOrder { get; set; }

        [JsonProperty("is_del")]
        public bool IsDel { get; set; }
    }
}
