/*
 * Holds two totals, an order count and an ordered-product count, as ints that default to 0 when
 * unset.
 */
namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class SpecifyDateStatisticsResult
    {
        /// <summary>
        /// 订单数
        /// </summary>
        public int OrderTotalCount { get; set; }
        /// <summary>
        /// 订单商品总数
        /// </summary>
        public int OrderProductTotalCount { get; set; }
    }
}
