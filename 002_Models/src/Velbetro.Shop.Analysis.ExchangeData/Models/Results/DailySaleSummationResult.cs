/*
 * Holds one day's sales figures, keyed by AnalysisDate. Order and refund totals sit beside profit,
 * per-buyer averages and traffic counts. Counts are ints and money is decimal.
 */
using System;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class DailySaleSummationResult
    {
        public DateTime AnalysisDate { get; set; }

        public int OrderCount { get; set; }

        public int RefundOrderCount { get; set; }

        public int SaleProductCount { get; set; }

        /// <summary>
        /// Unlike the other counts, this one is a double, so it can hold fractional values.
        /// </summary>
        public double LogisticsCount { get; set; }

        public decimal SaleTotalAmount { get; set; }

        public decimal RefundTotalAmount { get; set; }

        public decimal GrossProfit { get; set; }

        public decimal GrossProfitRate { get; set; }

        public decimal CustomerPrice { get; set; }

        public decimal AvgBuyerCount { get; set; }

        public decimal AvgDeliveryMoney { get; set; }

        public int BuyerCount { get; set; }

        public int ViewCount { get; set; }

        public int VisitCount { get; set; }
    }
}
