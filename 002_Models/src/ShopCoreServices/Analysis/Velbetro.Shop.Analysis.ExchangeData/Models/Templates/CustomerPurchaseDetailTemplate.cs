using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Templates
{
    /// <summary>
    /// 客户采购报表统计
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class CustomerPurchaseDetailTemplate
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
        /// 客户ID
        /// </summary>
        [JsonProperty("customer_id")]
        public long CustomerId { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        [JsonProperty("customer_name")]
        public string CustomerName { get; set; }
        /// <summary>
        /// 交易总次数
        /// </summary>
        [JsonProperty("total_trade_count")]
        public int TotalTradeCount { get; set; }
        /// <summary>
        /// 总购货数
        /// </summary>
        [JsonProperty("total_product_count")]
        public int TotalProduceCount { get; set; }
        /// <summary>
        /// 总零售价格
        /// </summary>
        [JsonProperty("total_price")]
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// 商品总金额
        /// </summary>
        [JsonProperty("total_product_price")]
        public decimal TotalProductPrice { get; set; }
        /// <summary>
        /// 毛利
        /// </summary>
        [JsonProperty("gross_profit")]
        public decimal GrossProfit { get; set; }
        /// <summary>
        /// 毛利率
        /// </summary>
        [JsonProperty("gross_profit_rate")]
        public double GrossProfitRate { get; set; }
        /// <summary>
        /// 统计时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
    }
}
