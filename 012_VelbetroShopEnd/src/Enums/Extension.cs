/*
 * Gives localized labels for ESubscribeStatus and EHasType through two Desc overloads, picked by
 * the receiver's enum type. The Chinese text is the localizer key, and a value with no case
 * returns an empty string without a lookup.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class Extension
    {
        public static string Desc(this ESubscribeStatus status, IStringLocalizer localizer)
        {
            switch (status)
            {
                case ESubscribeStatus.Sub:
                    return localizer["关注中"];
                case ESubscribeStatus.Unsub:
                    return localizer["已取消关注或未关注"];
                default:
                    return "";
            }
        }

        public static string Desc(this EHasType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case EHasType.Has:
                    return localizer["有"];
                case EHasType.HasNot:
                    return localizer["无"];
                default:
                    return "";
            }
        }
    }
}
