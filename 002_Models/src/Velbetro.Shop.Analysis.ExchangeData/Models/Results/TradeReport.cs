using System.ComponentModel;
using System.Collections.Generic;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class TradeReport
    {
        /// <summary>
        /// 表头
        /// </summary>
        public TradeReportHeader TradeReportHeader { get; set; }
        /// <summary>
        /// 表体
        /// </summary>
        public List<TradeReportContent> TradeReportContent { get; set; }
        /// <summary>
        /// 表尾
        /// </summary>
        public TradeReportFooter TradeReportFooter { get; set; }
    }

    public class TradeReportContent
    {
        /// <summary>
        /// 序号
        /// </summary>
        [DisplayName("No.")]
        public string No { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [DisplayName("Product name")]
        public string ProductName { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        [DisplayName("Product ID")]
        public string ProductID { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        [DisplayName("Specification")]
        public string Specification { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [DisplayName("Unit")]
        public string Unit { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [DisplayName("Number")]
        public string Number { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        [DisplayName("Price")]
        public string Price { get; set; }

        /// <summary>
        /// 合计
        /// </summary>
        [DisplayName("Total Price")]
        public string TotalPrice { get; set; }
    }

    public class TradeReportFooter
    {
        /// <summary>
        /// 合计件数
        /// </summary>
        public string TotalProduct { get; set; }
        /// <summary>
        /// 合计金额
        /// </summary>
        public string TotalPrice { get; set; }
        /// <summary>
        /// 实际付款
        /// </summary>
        public string TotalAmount { get; set; }
        /// <summary>
        /// 配送费
        /// </summary>
        public string ShippingFee { get; set; }
        /// <summary>
        /// 优惠金额
        /// </summary>
        public string Discount { get; set; }
        /// <summary>
        /// 应结金额
        /// </summary>
        public string AmountReceivable { get; set; }
        /// <summary>
        /// 供应商
        /// </summary>
        public string Supplier { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 销售员
        /// </summary>
        public string SalesMan { get; set; }
        /// <summary>
        /// 仓库管理
        /// </summary>
        public string WarehouseKeeper { get; set; }
        /// <summary>
        /// 收款人(现金)
        /// </summary>
        public string RecipientsCash { get; set; }
        /// <summary>
        /// 收款人(转账)
        /// </summary>
        public string RecipientsTransfer { get; set; }
    }
}
