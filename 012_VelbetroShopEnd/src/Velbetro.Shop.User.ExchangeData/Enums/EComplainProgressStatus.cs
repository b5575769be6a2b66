/*
 * Desc gives a localized label for the complaint progress states All, Done and Undone.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 投诉追踪进度枚举
    /// </summary>
    public static class ComplainProgressStatusExtension
    {
        /// <summary>
        /// 描述
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="localizer"></param>
        /// <returns></returns>
        public static string Desc(this EComplainProgressStatus progress, IStringLocalizer localizer)
        {
            switch (progress)
            {
                case EComplainProgressStatus.All:
                    return localizer["全部"];
                case EComplainProgressStatus.Done:
                    return localizer["已处理"];
                case EComplainProgressStatus.Undone:
                    return localizer["未处理"];
                default:
                   // Unlike the named cases, the fallback returns a fixed literal that does not
                   // pass through the localizer, so it reads the same in every culture.
                   return "未知";
            }
        }
    }
}
