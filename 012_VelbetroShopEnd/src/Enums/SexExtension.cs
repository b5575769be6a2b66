/*
 * Labels ESex values, Unknown included, through the localizer; Male and Female use the same keys
 * as ESexTypeExtension, and any other value gives an empty string.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class SexExtension
    {
        public static string Desc(this ESex sex, IStringLocalizer localizer)
        {
            switch (sex)
            {
                case ESex.Unknown:
                    return localizer["未知"];
                case ESex.Male:
                    return localizer["男"];
                case ESex.Female:
                    return localizer["女"];
                default:
                    return "";
            }
        }
    }
}
