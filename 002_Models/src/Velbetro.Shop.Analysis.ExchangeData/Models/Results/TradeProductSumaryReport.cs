/*
 * Row model for a product summary export: five string properties, each labelled with an English
 * heading through DisplayNameAttribute. The quantity is text, so it carries whatever formatting
 * the filler used.
 */
using System.ComponentModel;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// ID is the column headed "No."; as a string, its numbering is whatever text the caller
    /// assigns.
    /// </summary>
    public class TradeProductSumaryReport
    {
        /// <summary>
        /// 序号
        /// </summary>
        [DisplayName("No.")]
        public string ID { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [DisplayName("Product name")]
        public string ProductName { get; set; }

        /// <summary>
        /// 商品规格
        /// </summary>
        [DisplayName("Product specification")]
        public string ProductSpecification { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [DisplayName("Unit")]
        public string Unit { get; set; }

        /// <summary>
        /// 商品数量
        /// </summary>
        [DisplayName("Product Qty.")]
        public string ProductQty { get; set; }
    }
}
