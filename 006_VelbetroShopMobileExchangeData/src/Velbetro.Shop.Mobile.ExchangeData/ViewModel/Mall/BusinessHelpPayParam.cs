namespace Velbetro.Shop.Mobile.ExchangeData.Mall
{
    public class BusinessHelpPayParam
    {
        /// <summary>
        /// 发送需要支付父订单Id
        /// </summary>
        public long TradeId { get; set; }

        /// <summary>
        /// 验证批次
        /// </summary>
        public string BatchNo { get; set; }
    }
}
