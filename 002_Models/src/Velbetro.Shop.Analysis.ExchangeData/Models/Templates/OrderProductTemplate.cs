using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Templates
{
    /// <summary>
    /// 订单商品导出模型
    /// </summary>
    [JsonObject]
    public class OrderProductTemplate
    {
        /// <summary>
        /// 编号
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 供应商编号
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        /// <summary>
        /// 区域供应商编号
        /// </summary>
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }
        /// <summary>
        /// 经销商编号
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        /// <summary>
        /// 配送渠道编号
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty("trade_id")]
        public long TradeId { get; set; }
        /// <summary>
        /// 订单明细编号
        /// </summary>
        [JsonProperty("order_id")]
        public long OrderId { get; set; }
        /// <summary>
        /// 商品编号
        /// </summary>
        [JsonProperty("product_id")]
        public long ProductId { get; set; }
        /// <summary>
        /// 品牌编号
        /// </summary>
        [JsonProperty("product_brand_id")]
        public long ProductBrandId { get; set; }
        /// <summary>
        /// 品类编号
        /// </summary>
        [JsonProperty("product_variety_id")]
        public long ProductVarietyId { get; set; }
        /// <summary>
        /// Sku编号
        /// </summary>
        [JsonProperty("sku_id")]
        public long SkuId { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty("trade_status")]
        public int TradeStatus { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        [JsonProperty("buyer_name")]
        public string BuyerName { get; set; }
        /// <summary>
        /// 业务员名称
        /// </summary>
        [JsonProperty("saleman_name")]
        public string SalemanName { get; set; }
        /// <summary>
        /// 商品编号
        /// </summary>
        [JsonProperty("product_code")]
        public string ProductCode { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty("product_name")]
        public string ProductName { get; set; }
        /// <summary>
        /// 商品品牌
        /// </summary>
        [JsonProperty("product_brand")]
        public string ProductBrand { get; set; }
        /// <summary>
        /// 商品分类
        /// </summary>
        [JsonProperty("product_variety")]
        public string ProductVariety { get; set; }
        /// <summary>
        /// 商品规格
        /// </summary>
        [JsonProperty("sku_name")]
        public string SkuName { get; set; }
        /// <summary>
        /// 原价
        /// </summary>
        [JsonProperty("sku_price")]
        public decimal SkuPrice { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("sku_count")]
        public int SkuCount { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        [JsonProperty("payable_price")]
        public decimal PayablePrice { get; set; }
        /// <summary>
        /// 优惠金额
        /// </summary>
        [JsonProperty("discount_price")]
        public decimal DiscountPrice { get; set; }
        /// <summary>
        /// 最终金额
        /// </summary>
        [JsonProperty("final_price")]
        public decimal FinalPrice { get; set; }
        /// <summary>
        /// 配送费
        /// </summary>
        [JsonProperty("shipping_fee")]
        public decimal ShippingFee { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 下单日期
        /// </summary>
        [JsonProperty("order_date")]
        public DateTime OrderDate { get; set; }
    }
}
