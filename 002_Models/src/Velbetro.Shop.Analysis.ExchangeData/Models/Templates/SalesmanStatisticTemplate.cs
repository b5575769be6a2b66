using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Templates
{
    /// <summary>
    /// 业务员数据统计分析模型
    /// </summary>
    [JsonObject]
    public class SalesmanStatisticTemplate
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
        /// 产地供应商编号
        /// </summary>
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }
        /// <summary>
        /// 所属经销商ID
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        /// <summary>
        /// 所属经销商名称
        /// </summary>
        [JsonProperty("agency_name")]
        public string AgencyName { get; set; }
        /// <summary>
        /// 业务员ID
        /// </summary>
        [JsonProperty("salesman_id")]
        public long SalesmanId { get; set; }
        /// <summary>
        /// 业务员名称
        /// </summary>
        [JsonProperty("salesman_name")]
        public string SalesmanName { get; set; }
        /// <summary>
        /// 业务员电话
        /// </summary>
        [JsonProperty("salesman_mobile")]
        public string SalesmanMobile { get; set; }
        /// <summary>
        /// 新增店铺数
        /// </summary>
        [JsonProperty("new_shop_count")]
        public int NewShopCount { get; set; }
        /// <summary>
        /// 总店铺数
        /// </summary>
        [JsonProperty("total_shop_count")]
        public int TotalShopCount { get; set; }
        /// <summary>
        /// 新增营业店铺数
        /// </summary>
        [JsonProperty("new_create_orders")]
        public int NewCreateOrders { get; set; }
        /// <summary>
        /// 新增成交店铺数
        /// </summary>
        [JsonProperty("new_order_count")]
        public int NewOrderCount { get; set; }
        /// <summary>
        /// 总营业店铺数
        /// </summary>
        [JsonProperty("total_create_orders")]
        public int TotalCreateOrders { get; set; }
        /// <summary>
        /// 总成交店铺数
        /// </summary>
        [JsonProperty("total_order_count")]
        public int TotalOrderCount { get; set; }
        /// <summary>
        /// 新增营业额
        /// </summary>
        [JsonProperty("new_create_amount")]
        public decimal NewCreateAmount { get; set; }
        /// <summary>
        /// 新增成交额
        /// </summary>
        [JsonProperty("new_order_amount")]
        public decimal NewOrderAmount { get; set; }
        /// <summary>
        /// 总营业额
        /// </summary>
        [JsonProperty("total_new_create_amount")]
        public decimal TotalNewCreateAmount { get; set; }
        /// <summary>
        /// 总成交额
        /// </summary>
        [JsonProperty("total_order_amount")]
        public decimal TotalOrderAmount { get; set; }
        /// <summary>
        /// 新增毛利额
        /// </summary>
        [JsonProperty("new_order_profit")]
        public decimal NewOrderProfit { get; set; }
        /// <summary>
        /// 总毛利额
        /// </summary>
        [JsonProperty("total_order_profit")]
        public decimal TotalOrderProfit { get; set; }
        /// <summary>
        /// 统计日期
        /// </summary>
        [JsonProperty("analysis_date")]
        public DateTime AnalysisDate { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
    }
}
