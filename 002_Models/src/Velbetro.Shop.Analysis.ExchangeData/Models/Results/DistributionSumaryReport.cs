/*
 * Describes one row of a distribution summary report. It pairs the product's own ID with the
 * distributor's ID for it, and adds the product name, quantity and price. All values are strings
 * with English DisplayName column headings, so quantities and prices must be formatted before they
 * are assigned.
 */
using System.ComponentModel;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// Number and Price are strings like every other field here, so they are not checked or summed
    /// as numbers.
    /// </summary>
    public class DistributionSumaryReport
    {
        /// <summary>
        /// 序号
        /// </summary>
        [DisplayName("No.")]
        public string No { get; set; }

        /// <summary>
        /// 货品编号
        /// </summary>
        [DisplayName("Product ID")]
        public string ProductID { get; set; }

        /// <summary>
        /// 分销商货品编号
        /// </summary>
        [DisplayName("Distributor Product ID")]
        public string DTProductId { get; set; }

        /// <summary>
        /// 货品名称
        /// </summary>
        [DisplayName("Product Name")]
        public string ProductName { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [DisplayName("Number")]
        public string Number { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        [DisplayName("Price")]
        public string Price { get; set; }

    }
}
