/*
 * GetDescription gives a localized label for ECompanyStaffStatus, handling only Normal and Closed;
 * any other value, including an undefined cast, returns an empty string instead of a lookup.
 */
using Microsoft.Extensions.Localization;
using Velbetro.Shop.Base;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class ECompanyStaffStatusEntension
    {
        /// <summary>
        /// 工作人员状态描述
        /// </summary>
        public static string GetDescription(this ECompanyStaffStatus status, IStringLocalizer localizer)
        {
            switch (status)
            {
                case ECompanyStaffStatus.Normal:
                    return localizer["正常"];
                case ECompanyStaffStatus.Closed:
                    return localizer["关闭"];
                default:
                    return "";
            }
        }
    }
}
