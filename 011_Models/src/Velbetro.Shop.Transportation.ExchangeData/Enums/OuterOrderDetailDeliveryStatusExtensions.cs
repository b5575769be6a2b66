/*
 * Labels each EOuterOrderDetailDeliveryStatus through the supplied IStringLocalizer, keyed by
 * Chinese source text.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public static class OuterOrderDetailDeliveryStatusExtensions
    {
        public static string GetDescription(this EOuterOrderDetailDeliveryStatus status, IStringLocalizer localizer)
        {
            switch (status)
            {
                case EOuterOrderDetailDeliveryStatus.WaitDelivery:
                    return localizer["待发货"];
                case EOuterOrderDetailDeliveryStatus.Delivered:
                    return localizer["已发货"];
                // DeliverySuccess is 0, so an unset status lands here rather than in the default
                // branch.
                case EOuterOrderDetailDeliveryStatus.DeliverySuccess:
                    return localizer["配送已完成"];
                default:
                    // Other values, such as 3, get the localized unknown-type label.
                    return localizer["未知类型"];
            }
        }
    }
}
