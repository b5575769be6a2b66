/*
 * Desc turns an EChannelType into a localized label for its two handled members, Secondary and
 * Terminal; any other value yields an empty string without a localizer lookup.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class EChannelTypeExtentions
    {
        public static string Desc(this EChannelType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case EChannelType.Secondary:
                    return localizer["二批商"];
                case EChannelType.Terminal:
                    return localizer["终端用户"];
                default:
                    return "";
            }
        }
    }
}
