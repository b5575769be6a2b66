/*
 * Flat record for one row of an order export: each property carries a DisplayNameAttribute giving
 * its English column heading, which code reading component metadata (for example TypeDescriptor)
 * returns in place of the property name. Identifiers, statuses, dates and notes are strings, while
 * counts and money are ints. The class has no behaviour and checks nothing, so every value is
 * stored exactly as assigned.
 */
using System.ComponentModel;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// No constructor is declared, so a new instance has null in every string and 0 in every int
    /// until it is filled.
    /// </summary>
    public class OrderExportReport
    {
        /// <summary>
        /// 序号
        /// </summary>
        [DisplayName("No.")]
        public string No
        {
            // No is text, so sorting this column compares characters and "10" sorts before "2".
            get;
            set;
        }
        /// <summary>
        /// 经销商名称
        /// </summary>
        [DisplayName("Distributor name")]
        public string DistributorName
        {
            get;
            set;
        }
        /// <summary>
        /// 经销商SAPID
        /// </summary>
        [DisplayName("Distributor SAP ID")]
        public string SAPID
        {
            get;
            set;
        }
        /// <summary>
        /// 订单ID
        /// </summary>
        [DisplayName("Order ID")]
        public string SOID
        {
            get;
            set;
        }
        /// <summary>
        /// 订单类型
        /// </summary>
        [DisplayName("Order")]
        public string OrderType
        {
            get;
            set;
        }
        /// <summary>
        /// 订单状态
        /// </summary>
        [DisplayName("Order status")]
        public string OrderStatus
        {
            get;
            set;
        }
        /// <summary>
        /// 订单日期
        /// </summary>
        [DisplayName("Order date")]
        public string OrderDate
        {
            // Dates here are already formatted strings; their format is set by whoever fills the
            // row, and nothing parses or validates them.
            get;
            set;
        }
        /// <summary>
        /// 发货日期
        /// </summary>
        [DisplayName("Ship date")]
        public string ShipDate
        {
            get;
            set;
        }
        /// <summary>
        /// 订单完成时间
        /// </summary>
        [DisplayName("Complete time")]
        public string CompleteTime
        {
            get;
            set;
        }
        /// <summary>
        /// 配送单批号
        /// </summary>
        [DisplayName("Delivery batch ID")]
        public string DeliveryBatchID
        {
            get;
            set;
        }
        /// <summary>
        /// 客户ID
        /// </summary>
        [DisplayName("Customer ID")]
        public string CustomerID
        {
            get;
            set;
        }
        /// <summary>
        /// 客户名称
        /// </summary>
        [DisplayName("Customer name")]
        public string CustomerName
        {
            get;
            set;
        }
        /// <summary>
        /// 客户类型
        /// </summary>
        [DisplayName("Customer type")]
        public string CustomerType
        {
            get;
            set;
        }
        /// <summary>
        /// 所属分组
        /// </summary>
        [DisplayName("Customer group")]
        public string CustomerGroup
        {
            get;
            set;
        }
        /// <summary>
        /// 销售员
        /// </summary>
        [DisplayName("Salesman")]
        public string Salesman
        {
            get;
            set;
        }
        /// <summary>
        /// 收货地
        /// </summary>
        [DisplayName("Shipped from")]
        public string ShippedFrom
        {
            get;
            set;
        }
        /// <summary>
        /// 手机
        /// </summary>
        [DisplayName("Contact")]
        public string Contact
        {
            get;
            set;
        }
        /// <summary>
        /// 商品件数
        /// </summary>
        [DisplayName("Product sold")]
        public int ProductSold
        {
            // An unset count reads 0, which cannot be told apart from an order with no items.
            get;
            set;
        }
        /// <summary>
        /// 订单金额
        /// </summary>
        [DisplayName("Amount before discount")]
        public int OriginalOrderAmount
        {
            // The money fields are int, so an amount such as 12.50 cannot be held; the caller has
            // to round or scale it before assigning.
            get;
            set;
        }
        /// <summary>
        /// 优惠金额
        /// </summary>
        [DisplayName("Order discount")]
        public int OriginalDiscount
        {
            get;
            set;
        }
        /// <summary>
        /// 应付款
        /// </summary>
        [DisplayName("Order amount")]
        public int OriginalAmount
        {
            // Nothing ties this to OriginalOrderAmount minus OriginalDiscount: with 100 and 20
            // set, a value of 90 is still kept as given.
            get;
            set;
        }
        /// <summary>
        /// 买家备注
        /// </summary>
        [DisplayName("Buyer notes")]
        public string BuyerNotes
        {
            get;
            set;
        }
        /// <summary>
        /// 卖家备注
        /// </summary>
        [DisplayName("Seller notes")]
        public string SellerNotes
        {
            get;
            set;
        }
        /// <summary>
        /// 来源
        /// </summary>
        [DisplayName("Resource")]
        public string Resource
        {
            // This is the last property declared, but reflection in .NET does not guarantee that
            // properties come back in declaration order, so column order should not rest on it.
            get;
            set;
        }
    }
}
