namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
	/// 现金交易首付订单
	/// </summary>
    public class CashTradeFirstPay
    {
        /// <summary>
        /// 商城交易ID
        /// </summary>
        public long TradeId { get; set; }

        /// <summary>
        /// 配送(产品)店铺ID
        /// </summary>
        public long DeliveryShopId { get; set; }

        /// <summary>
        /// 使用模块，使用FirstPayUsingModules，按位运算
        /// </summary>
        public int UsingModules { get; set; }

        /// <summary>
        /// 配送(产品)店铺主人员ID
        /// </summary>
        public long DeliveryShopOwerId { get; set; }

        /// <summary>
        /// 配送(产品)店铺主人员姓名
        /// </summary>
        public string DeliveryShopOwerUserName { set; get; }
    }
}
