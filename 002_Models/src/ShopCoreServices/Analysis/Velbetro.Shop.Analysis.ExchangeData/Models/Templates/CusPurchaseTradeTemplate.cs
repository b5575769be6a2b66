using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Templates
{
    /// <summary>
    /// 客户交易订单统计
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class CusPurchaseTradeTemplate
    {
        /// <summary>
        /// 主键 
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 总店
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        /// <summary>
        /// 连锁
        /// </summary>
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }
        /// <summary>
        /// 代理商
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        /// <summary>
        /// 渠道
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }
        /// <summary>
        /// 渠道名称
        /// </summary>
        [JsonProperty("channel_name")]
        public string ChannelName { get; set; }
        /// <summary>
        /// 客户编码
        /// </summary>
        [JsonProperty("customer_id")]
        public long CustomerId { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        [JsonProperty("customer_name")]
        public string CustomerName { get; set; }

        /// <summary>
        /// 客户手机号码
        /// </summary>
        [JsonProperty("customer_mobile")]
        public string CustomerMobile { get; set; }
        /// <summary>
        /// 业务员
        /// </summary>
        [JsonProperty("salesman_id")]
        public long SalesmanId { get; set; }
        /// <summary>
        /// 业务员名称
        /// </summary>
        [JsonProperty("salesman_name")]
        public string SalesmanName { get; set; }
        /// <summary>
        /// 业务员手机号
        /// </summary>
        [JsonProperty("salesman_mobile")]
        public string SalesmanMobile { get; set; }
        /// <summary>
        /// 总订单数
        /// </summary>
        [JsonProperty("order_count")]
        public int OrderCount { get; set; }
        /// <summary>
        /// 总规格数
        /// </summary>
        [JsonProperty("sku_count")]
        public int SkuCount { get; set; }
        /// <summary>
        /// 总产品数
        /// </summary>
        [JsonProperty("product_count")]
        public int ProductCount { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        [JsonProperty("total_price")]
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// 商品总金额
        /// </summary>
        [JsonProperty("total_product_price")]
        public decimal TotalProductPrice { get; set; }
        /// <summary>
        /// 统计时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }

    }
}
