/*
 * Desc maps ECreditMallStatus Enabled and UnEnabled to localized labels; any other value returns
 * an empty string, so callers cannot tell an unknown status from a blank label.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class CreditMallStatusExtension
    {
        public static string Desc(this ECreditMallStatus status, IStringLocalizer localizer)
        {
            switch (status)
            {
                case ECreditMallStatus.Enabled:
                    return localizer["已开启"];
                case ECreditMallStatus.UnEnabled:
                    return localizer["未开启"];
                default:
                    return "";
            }
        }
    }
}
