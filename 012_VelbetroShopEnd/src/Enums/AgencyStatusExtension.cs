/*
 * Turns an agency status into display text by passing one fixed Chinese key per named status
 * through the supplied localizer; any other value returns an empty string.
 */
using Microsoft.Extensions.Localization;
using Velbetro.Shop.Base;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 代理商状态
    /// </summary>
    public static class AgencyStatusExtension
    {
        /// <summary>
        /// 代理商状态描述
        /// </summary>
        /// <param name="status"></param>
        /// <param name="localizer"></param>
        /// <returns></returns>
        public static string Desc(this EAgencyStatus status,IStringLocalizer localizer)
        {
            switch (status)
            {
                case EAgencyStatus.Cancelled:
                    return localizer["已注销"];
                case EAgencyStatus.Freezed:
                    return localizer["已冻结"];
                case EAgencyStatus.Normal:
                    return localizer["正常"];
                case EAgencyStatus.New:
                    return localizer["新增"];
                // Catches values outside the enum, such as 0 from an unset field, which skip the
                // localizer entirely.
                default:
                    return "";
            }
        }
    }
}
