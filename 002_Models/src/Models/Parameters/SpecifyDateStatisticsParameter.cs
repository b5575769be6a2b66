/*
 * Pairs an analysis date with a count of days as plain settable values, with no validation or
 * range check.
 */
using System;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class SpecifyDateStatisticsParameter
    {
        /// <summary>
        /// 指定几天后
        /// </summary>
        public int Days { get; set; }

        /// <summary>
        /// 指定日期
        /// </summary>
        public DateTime AnalysisDate { get; set; }
    }
}
