using System.ComponentModel;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class RealTimeTradeReport
    {
        /// <summary>
        /// 序号
        /// </summary>
        [DisplayName("No.")]
        public string No { get; set; }
        /// <summary>
        /// 所属分组
        /// </summary>
        [DisplayName("Customer Group")]
        public string CustomerGroup { get; set; }
        /// <summary>
        /// SO
        /// </summary>
        [DisplayName("SO")]
        public string SO { get; set; }
        /// <summary>
        /// 订单类型
        /// </summary>
        [DisplayName("Order type")]
        public string OrderType { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        [DisplayName("Order status")]
        public string OrderStatus { get; set; }
        /// <summary>
        /// 订单时间
        /// </summary>
        [DisplayName("Order date")]
        public string OrderDate { get; set; }
        /// <summary>
        /// 发货时间
        /// </summary>
        [DisplayName("Ship date")]
        public string ShipDate { get; set; }
        /// <summary>
        /// 订单完成时间
        /// </summary>
        [DisplayName("Order complete time")]
        public string OrderCompleteTime { get; set; }
        /// <summary>
        /// 订单关闭时间
        /// </summary>
        [DisplayName("Order close time")]
        public string OrderCloseTime { get; set; }
        /// <summary>
        /// 配送单批号
        /// </summary>
        [DisplayName("Delivery order batch No.")]
        public string DeliveryOrderBatchNo { get; set; }
        /// <summary>
        /// 客户ID
        /// </summary>
        [DisplayName("Customer ID")]
        public string CustomerID { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        [DisplayName("Customer name")]
        public string CustomerName { get; set; }
        /// <summary>
        /// 客户类型
        /// </summary>
        [DisplayName("Customer type")]
        public string CustomerType { get; set; }
        /// <summary>
        /// 销售员
        /// </summary>
        [DisplayName("Sales man")]
        public string Salesman { get; set; }
        /// <summary>
        /// 收货地
        /// </summary>
        [DisplayName("Delivery address")]
        public string DeliveryAddress { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        [DisplayName("Mobile")]
        public string Mobile { get; set; }
        /// <summary>
        /// 商品件数
        /// </summary>
        [DisplayName("Product count")]
        public int ProductCount { get; set; }
        /// <summary>
        /// 订单金额
        /// </summary>
        [DisplayName("Order amount")]
        public decimal OrderAmount { get; set; }
        /// <summary>
        /// 订单优惠
        /// </summary>
        [DisplayName("Order discount")]
        public string OrderDiscount { get; set; }
        /// <summary>
        /// 实际支付
        /// </summary>
        [DisplayName("Total amount")]
        public decimal TotalAmount { get; set; }
        /// <summary>
        /// 毛利率
        /// </summary>
        [DisplayName("GP rate")]
        public string GPRate { get; set; }
        /// <summary>
        /// 买家备注
        /// </summary>
        [DisplayName("Buyer notes")]
        public string BuyerNotes { get; set; }
        /// <summary>
        /// 卖家备注
        /// </summary>
        [DisplayName("Seller notes")]
        public string SellerNote { get; set; }
        /// <summary>
        /// 来源
        /// </summary>
        [DisplayName("Resource")]
        public string Resource { get; set; }
    }
}
