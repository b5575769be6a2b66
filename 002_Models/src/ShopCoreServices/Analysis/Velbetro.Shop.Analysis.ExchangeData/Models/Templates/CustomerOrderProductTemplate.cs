using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Templates
{
    /// <summary>
    ///客户订单统计的模板
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class CustomerOrderProductTemplate
    {
        /// <summary>
        /// 订单号
        /// </summary>
        [JsonProperty("trade_id")]
        public long TradeId { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        [JsonProperty("trade_status")]
        public int TradeStatus { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        [JsonProperty("customer_name")]
        public string CustomerName { get; set; }
        /// <summary>
        /// 客户地址
        /// </summary>
        [JsonProperty("customer_address")]
        public string CustomerAddress { get; set; }
        /// <summary>
        /// 客户手机号码
        /// </summary>
        [JsonProperty("customer_mobile")]
        public string CustomerMoblie { get; set; }
        /// <summary>
        /// 业务员
        /// </summary>
        [JsonProperty("salesman_name")]
        public string SalesmanName { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        [JsonProperty("product_code")]
        public string ProductCode { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty("product_name")]
        public string ProductName { get; set; }
        /// <summary>
        /// 商品品牌名称
        /// </summary>
        [JsonProperty("brand_name")]
        public string BrandName { get; set; }
        /// <summary>
        /// 商品品种名称
        /// </summary>
        [JsonProperty("variety_name")]
        public string VarietyName { get; set; }
        /// <summary>
        /// 商品规格
        /// </summary>
        [JsonProperty("sku_name")]
        public string SkuName { get; set; }
        /// <summary>
        /// 商品价格
        /// </summary>
        [JsonProperty("sku_price")]
        public decimal SkuPrice { get; set; }
        /// <summary>
        /// 商品数量
        /// </summary>
        [JsonProperty("total_product")]
        public int TotalProduct { get; set; }
        /// <summary>
        /// 订单总金额
        /// </summary>
        [JsonProperty("total_price")]
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// 统计时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 送货日期
        /// </summary>
        [JsonProperty("delivery_time")]
        public DateTime DeliveryTime { get; set; }
        /// <summary>
        /// 完成日期
        /// </summary>
        [JsonProperty("finished_time")]
        public DateTime FinishedTime { get; set; }
        /// <summary>
        /// 渠道名称
        /// </summary>
        [JsonProperty("channel_name")]
        public string ChannelName { get; set; }
    }
}
