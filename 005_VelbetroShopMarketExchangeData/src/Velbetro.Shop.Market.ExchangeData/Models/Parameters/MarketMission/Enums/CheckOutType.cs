/*
 * Defines how a check-out ended, with explicit values 1 to 4, and renders each kind as localized
 * text. LvElandUnc (4) is a member of its own, so callers store the combined case as that value
 * rather than joining LeaveEarly (2) and UncompletTask (3).
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Market.ExchangeData.Enums
{
    /// <summary>
    /// 签退类型
    /// </summary>
    public enum ECheckOutType
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal =1,
        /// <summary>
        /// 早退
        /// </summary>
        LeaveEarly = 2,
        /// <summary>
        /// 任务未完成
        /// </summary>
        UncompletTask = 3,
        /// <summary>
        /// 早退且未完成任务
        /// </summary>
        LvElandUnc = 4
    }

    public static class CheckOutTypeExtensions
    {
        /// <summary>
        /// Each case returns at once, so the order of the cases does not matter. A value that is no
        /// member, such as 0, returns string.Empty.
        /// </summary>
        public static string Desc(this ECheckOutType type,IStringLocalizer localizer)
        {
            switch (type)
            {
                case ECheckOutType.LeaveEarly:
                    return localizer["早退"];
                case ECheckOutType.LvElandUnc:
                    return localizer["早退且未完成任务"];
                case ECheckOutType.Normal:
                    return localizer["正常签退"];
                case ECheckOutType.UncompletTask:
                    return localizer["任务未完成"];
                default: return string.Empty;
            }
        }
    }
}
