using System.ComponentModel;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class OrderProductDetailsReport
    {
        [DisplayName("No.")]
        public string No { get; set; }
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
        /// 顾客分组
        /// </summary>
        [DisplayName("Customer group")]
        public string CustomerGroup { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        [DisplayName("Customer name")]
        public string CustomerName { get; set; }
        /// <summary>
        /// 门店地址
        /// </summary>
        [DisplayName("Store address")]
        public string StoreAddress { get; set; }
        /// <summary>
        /// 门店联系方式
        /// </summary>
        [DisplayName("Store contact")]
        public string StoreContact { get; set; }
        /// <summary>
        /// 业务员姓名
        /// </summary>
        [DisplayName("Salesman")]
        public string Salesman { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        [DisplayName("Product ID")]
        public string ProductID { get; set; }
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
        /// 品种
        /// </summary>
        [DisplayName("Variety")]
        public string Variety { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        [DisplayName("Specification")]
        public string Specification { get; set; }
        /// <summary>
        /// 商品价格
        /// </summary>
        [DisplayName("Price")]
        public decimal Price { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [DisplayName("Number")]
        public string Number { get; set; }
        /// <summary>
        /// 总价
        /// </summary>
        [DisplayName("Total price")]
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// 下单时间
        /// </summary>
        [DisplayName("Order time")]
        public string OrderTime { get; set; }
        /// <summary>
        /// 发货时间
        /// </summary>
        [DisplayName("Ship time")]
        public string ShipTime { get; set; }
        /// <summary>
        /// 完成时间
        /// </summary>
        [DisplayName("Complete time")]
        public string CompleteTime { get; set; }
    }
}
