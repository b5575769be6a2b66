/*
 * One line item under an outer order detail, tied to it by DetailId, carrying a product code, a
 * unit quantity and an ordered count. The region after those holds redundant copies of the product
 * and SKU names and a delivery count.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Templates
{
    /// <summary>
    /// ProductCount and UnitQuantity are ints while DeliveryCount is a double, so the delivered
    /// amount can hold a fraction that the ordered count cannot.
    /// </summary>
    [JsonObject]
    public class OuterOrderDetailItemTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }

        /// <summary>
        /// detailid
        /// </summary>
        [JsonProperty("detail_id")]
        public long DetailId { set; get; }

        /// <summary>
        /// 产品编码
        /// </summary>
        [JsonProperty("product_code")]
        public string ProductCode { set; get; }

        /// <summary>
        /// 订单规格数量
        /// </summary>
        [JsonProperty("unit_quantity")]
        public int UnitQuantity { set; get; }

        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("product_count")]
        public int ProductCount { set; get; }

        #region 冗余

        /// <summary>
        /// 产品名称
        /// </summary>
        [JsonProperty("product_name")]
        public string ProductName { set; get; }

        /// <summary>
        /// 规格名称
        /// </summary>
        [JsonProperty("sku_name")]
        public string SkuName { set; get; }

        /// <summary>
        /// 配送数量
        /// </summary>
        [JsonProperty("delivery_count")]
        public double DeliveryCount { set; get; }

        #endregion
    }
}
