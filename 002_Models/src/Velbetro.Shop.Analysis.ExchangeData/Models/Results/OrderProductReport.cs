using System.ComponentModel;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class OrderProductReport
    {
        /// <summary>
        /// 序号
        /// </summary>
        [DisplayName("No.")]
        public string No { get; set; }
        /// <summary>
        /// 下单时间
        /// </summary>
        [DisplayName("Order Date")]
        public string OrderDate { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        [DisplayName("Order ID")]
        public string OrderID { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        [DisplayName("Order status")]
        public string OrderStatus { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        [DisplayName("Customer name")]
        public string CustomerName { get; set; }
        /// <summary>
        /// 业务员姓名
        /// </summary>
        [DisplayName("Salesman")]
        public string Salesman { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        [DisplayName("Product name")]
        public string ProductName { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        [DisplayName("Brand")]
        public string Brand { get; set; }
        /// <summary>
        /// 商品价格
        /// </summary>
        [DisplayName("Price")]
        public int Price { get; set; }
        /// <summary>
        /// 商品数量
        /// </summary>
        [DisplayName("Number")]
        public int Number { get; set; }
        /// <summary>
        /// 下单金额
        /// </summary>
        [DisplayName("Amount before discount")]
        public int AmmountBeforeDiscount { get; set; }
        /// <summary>
        /// 商品优惠
        /// </summary>
        [DisplayName("Product discount")]
        public int ProductDiscount { get; set; }
        /// <summary>
        /// 运费
        /// </summary>
        [DisplayName("Shipping Fee")]
        public int ShippingFee { get; set; }
        /// <summary>
        /// 实际成交金额
        /// </summary>
        [DisplayName("Amount after discount")]
        public int AmmountAfterDiscount { get; set; }
    }
}
