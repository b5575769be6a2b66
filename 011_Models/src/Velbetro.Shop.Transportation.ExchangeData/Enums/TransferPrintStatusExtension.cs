/*
 * Labels a TransferPrintStatus through IStringLocalizer; statuses that need no printing show no
 * text.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public static class TransferPrintStatusExtension
    {
        public static string Desc(this TransferPrintStatus status, IStringLocalizer localizer)
        {
            switch (status)
            {
                // NoNeed and unnamed values both return string.Empty without calling the
                // localizer, so the label alone cannot tell them apart.
                case TransferPrintStatus.NoNeed:
                    return string.Empty;
                case TransferPrintStatus.NotSent:
                    return localizer["未推送"];
                case TransferPrintStatus.Sent:
                    return localizer["已推送"];
                case TransferPrintStatus.Printed:
                    return localizer["已打印"];
                default:
                    return string.Empty;
            }
        }
    }
}
