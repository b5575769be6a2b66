/*
 * GetDescription gives a localized label for ECompanyStatus, handling only Normal and Freeze; any
 * other value, including an undefined cast, returns an empty string without a lookup.
 */
using Microsoft.Extensions.Localization;
using Velbetro.Shop.Base;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class ECompanyStatusEntension
    {
        /// <summary>
        /// 商户状态描述
        /// </summary>
        public static string GetDescription(this ECompanyStatus status, IStringLocalizer localizer)
        {
            switch (status)
            {
                case ECompanyStatus.Normal:
                    return localizer["正常"];
                case ECompanyStatus.Freeze:
                    return localizer["冻结"];
                default:
                    return "";
            }
        }
    }
}
