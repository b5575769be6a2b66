namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 付款方式
    /// </summary>
    public enum EAgencyPaymentMethodType
    {
        /// <summary>
        /// 货到付款
        /// </summary>
        COD = 1,

        /// <summary>
        /// 月结
        /// </summary>
        NON_TOP = 2
    }
}
