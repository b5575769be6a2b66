namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public enum TransferPrintStatus
    {
        /// <summary>
        /// 不需要打印
        /// </summary>
        NoNeed = 0,
        ///<summary>
        /// 未推送
        ///</summary>
        NotSent = 1,
        ///<summary>
        /// 已推送
        ///</summary>
        Sent = 2,
        ///<summary>
        /// 已打印
        ///</summary>
        Printed = 3
    }
}
