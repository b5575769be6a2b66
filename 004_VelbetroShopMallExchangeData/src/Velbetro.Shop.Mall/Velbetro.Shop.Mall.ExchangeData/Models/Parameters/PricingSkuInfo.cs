using Newtonsoft.Json;

using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 价格Sku信息
    /// </summary>
    [JsonObject]
    public class PricingSkuInfo : PricingSkuTemplate
    {
        /// <summary>
        /// 配送店Id
        /// </summary>
        [JsonProperty("delivery_shop_id")]
        public long DeliveryShopId { get; set; }

        /// <summary>
        /// Sku的Id
        /// </summary>
        [JsonProperty("sku_id")]
        public long SkuId { get; set; }

        /// <summary>
        /// 限制订单中产品数量
        /// </summary>
        [JsonProperty("limit_order_quantity")]
        public int LimitOrderQuantity { get; set; }

        /// <summary>
        /// 限制订单间隔时长
        /// </summary>
        [JsonProperty("limit_order_interval")]
        public int LimitOrderInterval { get; set; }

        /// <summary>
        /// 最小订单数量
        /// </summary>
        [JsonProperty("mini_order_quantity")]
        public int MiniOrderQuantity { get; set; }

        /// <summary>
        /// 产品数量
        /// </summary>
        [JsonProperty("quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// 预警数量
        /// </summary>
        [JsonProperty("warning_quantity")]
        public int WarningQuantity { get; set; }
    }
}
