/*
 * Gives a localized label only for the Service account type; every other value returns an empty
 * string.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    public static class EWechatAccountTypeExtension
    {
        public static string Desc(this EWechatAccountType type, IStringLocalizer localizer)
        {
            if (type == EWechatAccountType.Service)
            {
                return localizer["服务号"];
            }

            return "";
        }
    }
}
