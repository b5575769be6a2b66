/*
 * Completed and ended states use 0, -1 and -2, so default(EOuterOrderStatus) is TradeSuccess.
 */
namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public enum EOuterOrderStatus
    {
        WaitForPay = 1,
        WaitForDeliver = 2,
        Delivered = 3,
        TradeSuccess = 0,
        TradeClosed = -1,
        BuyerQuit = -2
    }
}
