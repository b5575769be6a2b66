namespace Velbetro.Shop.User.ExchangeData.Enums
{
    ///<summary>
    ///付款方式
    ///</summary>
    public enum EpaymentMethodType
    {
        /// <summary>
        /// 货到付款
        /// </summary>
        COD = 1,

        /// <summary>
        /// 银行转账
        /// </summary>
        BankTransfer = 2,

        /// <summary>
        /// 账期（先货后款）
        /// </summary>
        TOP = 3,

        /// <summary>
        /// 现金自提
        /// </summary>
        NON_TOP = 4,
    }
}
