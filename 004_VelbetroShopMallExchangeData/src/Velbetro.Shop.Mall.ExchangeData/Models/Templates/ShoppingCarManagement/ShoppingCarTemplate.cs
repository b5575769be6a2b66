using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// 购物车模板
    /// </summary>
    [JsonObject]
    public class ShoppingCarTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 客户Id
        /// </summary>
        [JsonProperty("customer_id")]
        public long CustomerId { get; set; }

        /// <summary>
        /// 商品ID(Spu)
        /// </summary>
        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        /// <summary>
        /// 商品规格ID(Sku)
        /// </summary>
        [JsonProperty("sku_id")]
        public long SkuId { get; set; }

        /// <summary>
        /// 加入时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("sku_count")]
        public int SkuCount { get; set; }

        /// <summary>
        /// 购买类型
        /// </summary>
        [JsonProperty("buy_type")]
        public int BuyType { get; set; }
    }
}
