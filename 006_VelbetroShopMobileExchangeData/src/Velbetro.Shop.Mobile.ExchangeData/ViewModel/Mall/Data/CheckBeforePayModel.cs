namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    public class CheckBeforePayModel
    {
        /// <summary>
        /// 父订单Id
        /// </summary>
        public long TradeId { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public int Type { get; set; }
    }
}
