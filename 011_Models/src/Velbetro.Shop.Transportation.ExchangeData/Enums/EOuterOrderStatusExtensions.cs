/*
 * Gives each EOuterOrderStatus a localized label through the supplied IStringLocalizer, with
 * Chinese source strings as keys.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public static class EOuterOrderStatusExtensions
    {
        public static string GetDescription(this EOuterOrderStatus type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case EOuterOrderStatus.WaitForPay:
                    return localizer["待付款"];
                case EOuterOrderStatus.WaitForDeliver:
                    return localizer["待发货"];
                case EOuterOrderStatus.Delivered:
                    // This key is shared with ETransportationOrderStatus.Deliveried and
                    // EOuterOrderDetailDeliveryStatus.Delivered, so one translation serves all
                    // three.
                    return localizer["已发货"];
                case EOuterOrderStatus.TradeSuccess:
                    return localizer["已完成"];
                case EOuterOrderStatus.TradeClosed:
                    return localizer["已关闭"];
                case EOuterOrderStatus.BuyerQuit:
                    return localizer["退货中"];
                default:
                    // Unlike the Desc helpers, an unmatched value such as 4 gets a localized
                    // unknown-type label rather than an empty string.
                    return localizer["未知类型"];
            }
        }
    }
}
