using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// 退单明细
    /// </summary>
    [JsonObject]
   public class RefundDetailTemplate
    {
        /// <summary>
        /// 退单ID
        /// </summary>
        [JsonProperty("refund_id")]
        public long RefundId { get; set; }

        /// <summary>
        /// 订单ID
        /// </summary>
        [JsonProperty("order_id")]
        public long OrderId { get; set; }

        /// <summary>
        /// 订单单项Id
        /// </summary>
        [JsonProperty("sku_id")]
        public long SkuId { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        [JsonProperty("price")]
        public decimal Price { get; set; }
    }
}
