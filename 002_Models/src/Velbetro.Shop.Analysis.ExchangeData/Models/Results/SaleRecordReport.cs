using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;
using Microsoft.Extensions.Localization;
using System.ComponentModel;
using Newtonsoft.Json;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// 订单导出结果集
    /// </summary>
    public class SaleRecordReport
    {
        /// <summary>
        /// 序号
        /// </summary>
        [DisplayName("No.")]
        public string No { get; set; }
        /// <summary>
        /// 统计时间
        /// </summary>
        [DisplayName("Count time")]
        public string CreateTime { get; set; }
        /// <summary>
        /// 客户分组
        /// </summary>
        [DisplayName("Customer group")]
        public string ChannelName { get; set; }
        /// <summary>
        /// 成功订单量
        /// </summary>
        [DisplayName("Order Qty.")]
        public string OrderCount { get; set; }
        /// <summary>
        /// 成功商品数量
        /// </summary>
        [DisplayName("Product Qty.")]
        public string ProductCount { get; set; }
        /// <summary>
        /// 物流标准项(LSI)
        /// </summary>
        [DisplayName("Logistics standard item(LSI)")]
        public string LSIStandard { get; set; }
        /// <summary>
        /// 成功订单总金额
        /// </summary>
        [DisplayName("Order amount")]
        public string OrderAmount { get; set; }
        /// <summary>
        /// 完成订单总金额
        /// </summary>
        [DisplayName("Completed order amount")]
        public string CompleteOrderAmount { get; set; }
        /// <summary>
        /// 成功毛利
        /// </summary>
        [DisplayName("Order gross profit")]
        public string OrderGrossProfit { get; set; }
        /// <summary>
        /// 平均客单价
        /// </summary>
        [DisplayName("Average price per customer")]
        public string AveragePricePerCustomer { get; set; }
        /// <summary>
        /// 平均订单价
        /// </summary>
        [DisplayName("Average price per order")]
        public string AveragePricePerOrder { get; set; }
        /// <summary>
        /// 退款售后
        /// </summary>
        [DisplayName("Return")]
        public string Return { get; set; }
        /// <summary>
        /// 总买家数
        /// </summary>
        [DisplayName("Total buyer")]
        public int TotalBuyer { get; set; }
        /// <summary>
        /// 总浏览量
        /// </summary>
        [DisplayName("Total views")]
        public int TotalViews { get; set; }
        /// <summary>
        /// 总访客量
        /// </summary>
        [DisplayName("Total visitors")]
        public int TotalVisitors { get; set; }
        /// <summary>
        /// 访问下单转化率
        /// </summary>
        [DisplayName("Conversion rate")]
        public string ConversionRate { get; set; }
    }
}
