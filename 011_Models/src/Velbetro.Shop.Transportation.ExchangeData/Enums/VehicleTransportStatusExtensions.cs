/*
 * Returns localized text for a vehicle's task status via two equality checks, testing NoTask first
 * and then InTransit.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public static class VehicleTransportStatusExtensions
    {
        public static string Desc(this EVehicleTransportStatus status, IStringLocalizer localizer)
        {
            if (status == EVehicleTransportStatus.NoTask)
                return localizer["无配送任务"];

            if (status == EVehicleTransportStatus.InTransit)
                return localizer["配送任务中"];

            // Any other value, such as 0, yields an empty string.
            return string.Empty;
        }
    }
}
