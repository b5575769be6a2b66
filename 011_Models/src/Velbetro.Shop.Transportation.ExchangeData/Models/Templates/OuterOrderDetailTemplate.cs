using Velbetro.Shop.Transportation.ExchangeData.Enums;
using Newtonsoft.Json;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Templates
{
    /// <summary>
    /// One product line of an outer order inside a transportation order. TransportationOrderId
    /// links it to the transportation order and OuterOrderId to the sale order. Money fields are
    /// decimal, so prices round-trip without binary rounding. DeliveryCount is a double and
    /// DifferenceQuantity an int, so mixing them needs explicit conversion. ParentId points a split
    /// line at its parent detail. A JSON null in parent_id fails to deserialize into this long, so
    /// a line that is not split must send 0 or omit the field. With default settings,
    /// TransportationStatus travels as its enum number.
    /// </summary>
    [JsonObject]
    public class OuterOrderDetailTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }

        /// <summary>
        /// 归属订单编号
        /// </summary>
        [JsonProperty("transportation_order_id")]
        public long TransportationOrderId { set; get; }

        /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty("outer_order_id")]
        public long OuterOrderId { set; get; }

        /// <summary>
        /// 订单详情编号
        /// </summary>
        [JsonProperty("order_id")]
        public long OrderId { set; get; }

        /// <summary>
        /// 仓库ID
        /// </summary>
        [JsonProperty("warehouse_id")]
        public long WarehouseId { set; get; }

        /// <summary>
        /// 运输状态
        /// </summary>
        [JsonProperty("transportation_status")]
        public EOuterOrderDetailDeliveryStatus TransportationStatus { set; get; }

        #region 冗余

        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty("product_name")]
        public string ProductName { set; get; }

        /// <summary>
        /// 产品编码
        /// </summary>
        [JsonProperty("product_code")]
        public string ProductCode { set; get; }

        /// <summary>
        /// 产品条形码
        /// </summary>
        [JsonProperty("bar_code")]
        public string BarCode { set; get; }

        /// <summary>
        /// 规格名称
        /// </summary>
        [JsonProperty("sku_name")]
        public string SkuName { set; get; }

        /// <summary>
        /// 单位换算
        /// </summary>
        [JsonProperty("unit_quantity")]
        public int UnitQuantity { set; get; }

        /// <summary>
        /// 成交单价
        /// </summary>
        [JsonProperty("unit_price")]
        public decimal UnitPrice { set; get; }

        /// <summary>
        /// 订单数量
        /// </summary>
        [JsonProperty("product_count")]
        public int ProductCount { set; get; }

        /// <summary>
        /// 配送数量
        /// </summary>
        [JsonProperty("delivery_count")]
        public double DeliveryCount { set; get; }

        /// <summary>
        /// 实际成交价
        /// </summary>
        [JsonProperty("final_price")]
        public decimal FinalPrice { set; get; }

        /// <summary>
        /// 数量差异
        /// </summary>
        [JsonProperty("difference_quantity")]
        public int DifferenceQuantity { set; get; }

        /// <summary>
        /// 是否组合
        /// </summary>
        [JsonProperty("is_combination")]
        public bool IsCombination { set; get; }

        /// <summary>
        /// 是否是拆分订单
        /// </summary>
        [JsonProperty("is_del")]
        public bool IsDel { set; get; }

        /// <summary>
        /// 拆分订单$订单详情编号
        /// </summary>
        [JsonProperty("parent_id")]
        public long ParentId { set; get; }

        #endregion
    }
}
