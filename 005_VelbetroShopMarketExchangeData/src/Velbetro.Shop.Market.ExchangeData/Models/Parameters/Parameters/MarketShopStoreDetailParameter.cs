/*
 * Carries one stock line for a shop as JSON input: the product and SKU, the quantity held and a
 * warning flag.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class MarketShopStoreDetailParameter
    {
        /// <summary>
        /// All members are non-nullable, so an omitted field reads as 0 or false after
        /// deserialization.
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        /// <summary>
        /// 产品ID
        /// </summary>
        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        /// <summary>
        /// SKU编号
        /// </summary>
        [JsonProperty("sku_id")]
        public long SkuId { get; set; }

        /// <summary>
        /// 数量（库存）
        /// </summary>
        [JsonProperty("quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// 是否预警
        /// </summary>
        [JsonProperty("is_warning")]
        public bool IsWarning { get; set; }
    }
}
