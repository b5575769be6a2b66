/*
 * Maps an EContendOrderStatus to localized display text, keyed by Chinese source strings in the
 * supplied IStringLocalizer.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public static class ContendOrderStatusExtensions
    {
        public static string Desc(this EContendOrderStatus status, IStringLocalizer localizer)
        {
            switch (status)
            {
                case EContendOrderStatus.Contending:
                    return localizer["抢单中"];
                case EContendOrderStatus.Contended:
                    return localizer["抢单成功"];
                case EContendOrderStatus.TimeOut:
                    return localizer["已超时"];
                case EContendOrderStatus.Unknown:
                    return localizer["未发布"];

                // Only values outside 1–4, such as 0, reach here and produce an empty string, so
                // callers see blank text instead of an exception.
                default:
                    return string.Empty;
            }
        }
    }
}
