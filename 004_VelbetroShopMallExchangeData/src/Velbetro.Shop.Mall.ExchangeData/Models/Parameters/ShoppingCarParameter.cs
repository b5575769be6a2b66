/*
 * Shopping cart parameter mapped to JSON through Newtonsoft.Json attributes. It carries cart-level
 * customer, agency, channel and delivery shop IDs, plus a list of detail lines, one per SKU, each
 * with snake_case JSON keys.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 购物车
    /// </summary>
    public class ShoppingCarParameter
    {
        public ShoppingCarParameter()
        {
            // Starts as an empty list, so a payload without shoppingcar_details still gives a
            // non-null list to iterate.
            ShoppingCarDetails = new List<ShoppingCarDetail>();
        }
        [JsonProperty("customer_id")]
        public long CustomerId { get; set; }
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }
        [JsonProperty("delivery_shop_id")]
        public long DeliveryShopId { get; set; }
        /// <summary>
        /// 购物车详情
        /// </summary>
        [JsonProperty("shoppingcar_details")]
        public List<ShoppingCarDetail> ShoppingCarDetails { get; set; }

    }
    /// <summary>
    /// 购物车详情
    /// </summary>
    public class ShoppingCarDetail
    {
        /// <summary>
        /// Has no JsonProperty attribute, so it is read and written under the key "Id", unlike the
        /// snake_case keys around it.
        /// </summary>
        public long Id { get; set; }

        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        [JsonProperty("sku_id")]
        public long SkuId { get; set; }
        [JsonProperty("sku_count")]
        public int SkuCount { get; set; }
        /// <summary>
        /// 产品购买类型
        /// </summary>
        [JsonProperty("buy_type")]
        public int BuyType { get; set; }
    }
}
