/*
 * Gives localized labels for the two ECustomerSourceType members; any other value, such as an
 * unset 0, returns an empty string without a localizer lookup.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class CustomerSourceTypeExtension 
    {
        public static string Desc(this ECustomerSourceType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case ECustomerSourceType.Wechat:
                    return localizer["微信"];
                case ECustomerSourceType.App:
                    return localizer["APP"];
                default:
                    return "";
            }
        }
    }
}
