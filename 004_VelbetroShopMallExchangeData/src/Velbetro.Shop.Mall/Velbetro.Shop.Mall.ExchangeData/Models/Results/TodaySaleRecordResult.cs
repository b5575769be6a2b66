using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class TodaySaleRecordResult
    {
        /// <summary>
        /// 实时分析日期
        /// </summary>
        public DateTime AnalysisDate { get; set; }
        /// <summary>
        /// 销售订单数
        /// </summary>
        public int OrderCount { get; set; }
        /// <summary>
        /// 退款订单数
        /// </summary>
        public int RefundOrderCount { get; set; }
        /// <summary>
        /// 销售商品数
        /// </summary>
        public int SaleProductCount { get; set; }
        /// <summary>
        /// 物流件数
        /// </summary>
        public double LogisticsCount { get; set; }
        /// <summary>
        /// 销售总金额
        /// </summary>
        public decimal SaleTotalAmount { get; set; }
        /// <summary>
        /// 退款总金额
        /// </summary>
        public decimal RefundTotalAmount { get; set; }
        /// <summary>
        /// 销售毛利润
        /// </summary>
        public decimal GrossProfit { get; set; }
        /// <summary>
        /// 毛利率
        /// </summary>
        public decimal GrossProfitRate { get; set; }
        /// <summary>
        /// 平均客单价
        ///（总销售额/总订单数）
        /// </summary>
        public decimal CustomerPrice { get; set; }
        /// <summary>
        /// 购买人数
        /// </summary>
        public int BuyerCount { get; set; }
    }
}
