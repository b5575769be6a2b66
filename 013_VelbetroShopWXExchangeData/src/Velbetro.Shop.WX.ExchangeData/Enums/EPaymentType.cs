namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    public enum EPaymentType
    {
        /// <summary>
        /// 招行支付
        /// </summary>
        Cmb = 3,
        /// <summary>
        /// 银联支付
        /// </summary>
        Union = 4
    }
}
