/*
 * Transport order states numbered 1 to 6, each labeled by
 * ETransportationOrderStatusExtension.Desc; 0 matches no member and gets an empty label.
 */
namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    /// <summary>
    /// 运输订单状态
    /// </summary>
    public enum ETransportationOrderStatus
    {
        Init = 1,
        Deliveried = 2,
        Sending = 3,
        Finished = 4,
        Settlemented = 5,
        /// <summary>
        /// 已送达，待付款
        /// </summary>
        SendedAndWaitPay = 6
    }
}
