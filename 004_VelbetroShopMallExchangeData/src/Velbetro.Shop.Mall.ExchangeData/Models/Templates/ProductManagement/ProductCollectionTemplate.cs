/*
 * A JSON-mapped record of a customer collecting a product. It holds the customer and product ids,
 * the mall type and a timestamp.
 */
using Newtonsoft.Json;
using System;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// MallType is an enum, written as its number unless a string converter is set up. A missing
    /// JSON field therefore becomes the enum's zero member.
    /// </summary>
    [JsonObject]
    public class ProductCollectionTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        [JsonProperty("customer_id")]
        public long CustomerId { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        /// <summary>
        /// 兑换机类型（大厅，工作端）
        /// </summary>
        [JsonProperty("mall_type")]
        public EMallType MallType { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        [JsonProperty("time")]
        public DateTime Time { get; set; }

    }
}
