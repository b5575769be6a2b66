/*
 * Maps each ETransportationOrderStatus to a localized label via IStringLocalizer, keyed by Chinese
 * source text.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    /// <summary>
    /// 运输订单状态扩展
    /// </summary>
    public static class ETransportationOrderStatusExtension
    {
        public static string Desc(this ETransportationOrderStatus status, IStringLocalizer localizer)
        {
            // Cases are not in numeric order; their order has no effect on matching.
            switch (status)
            {
                case ETransportationOrderStatus.Deliveried:
                    return localizer["已发货"];
                // Finished shares its key with EOuterOrderStatus.TradeSuccess, and Init below
                // shares one with WaitForDeliver, so a translation edit affects both enums.
                case ETransportationOrderStatus.Finished:
                    return localizer["已完成"];
                case ETransportationOrderStatus.Init:
                    return localizer["待发货"];
                case ETransportationOrderStatus.SendedAndWaitPay:
                    return localizer["已送待付"];
                case ETransportationOrderStatus.Sending:
                    return localizer["配送中"];
                case ETransportationOrderStatus.Settlemented:
                    return localizer["已结算"];
                // 0 and any unnamed value return an empty string.
                default:
                    return "";
            }
        }
    }
}
