using Newtonsoft.Json;
using System;
using Velbetro.Shop.Analysis.ExchangeData.Enums;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Templates
{
    /// <summary>
    /// 按品牌统计销售情况
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class MonthSaleBrandTemplate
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
        /// 商品品牌
        /// </summary>
        [JsonProperty("brand")]
        public string Brand { get; set; }
        /// <summary>
        /// 商品总数量
        /// </summary>
        [JsonProperty("total_products")]
        public int TotalProducts { get; set; }
        /// <summary>
        /// 订单总金额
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
        /// <summary>
        /// 统计维度
        /// </summary>
        [JsonProperty("dimension")]
        public EProSaleAnalysisDimension Dimension { get; set; }
    }
}
