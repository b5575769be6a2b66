/*
 * Flat view of one product SKU in a Miaosha listing, with names, image, two prices and four
 * quantity counters, each under a snake_case JSON key.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{    
    public class MiaoshaProductViewModel
    {
        [JsonProperty(PropertyName = "product_id")]
        public long ProductId { get; set; }

        [JsonProperty(PropertyName = "sku_id")]
        public long SkuId { get; set; }

        [JsonProperty(PropertyName = "product_name")]
        public string ProductName { get; set; }

        [JsonProperty(PropertyName = "sku_name")]
        public string SkuName { get; set; }

        [JsonProperty(PropertyName = "image_url")]
        public string ImageUrl { get; set; }

        /// <summary>
        /// OriginalPrice and Price are separate decimals; the class keeps no rule tying one to the
        /// other.
        /// </summary>
        [JsonProperty(PropertyName = "original_price")]
        public decimal OriginalPrice { get; set; }

        [JsonProperty(PropertyName = "price")]
        public decimal Price { get; set; }

        [JsonProperty(PropertyName = "total_quantity")]
        public int TotalQuantity { get; set; }

        /// <summary>
        /// The quantity fields and LimitPerCustomer are plain ints with no range checks, so a zero
        /// or negative value passes through as set.
        /// </summary>
        [JsonProperty(PropertyName = "remain_quantity")]
        public int RemainQuantity { get; set; }

        [JsonProperty(PropertyName = "limit_per_customer")]
        public int LimitPerCustomer { get; set; }

        [JsonProperty(PropertyName = "history_quantity")]
        public int HistoryQuantity { get; set; }
    }
}
