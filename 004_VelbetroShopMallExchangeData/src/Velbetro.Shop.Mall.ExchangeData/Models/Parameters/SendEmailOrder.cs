namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// One product line for an order email. Amount is set separately, not computed from Price and
    /// Quantity.
    /// </summary>
    public class SendEmailOrder
    {
        /// <summary>
        ///  发送邮件商品名称
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        ///  商品数量
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// 商品价格
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 总价
        /// </summary>
        public decimal Amount { get; set; }
    }

}
