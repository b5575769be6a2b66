/*
 * Defines the duty scheduling states of a shop and their localized display text.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Market.ExchangeData.Enums
{
    /// <summary>
    /// 门店排班状态
    /// </summary>
    public enum EDutySchedulingStatus
    {
        /// <summary>
        /// 未开始
        /// </summary>
        Todo =1,
        Done,
        Deleted
    }

    public static class EDutySchedulingStatusExtensions
    {
        /// <summary>
        /// Reads the Value of each LocalizedString explicitly and starts from an empty string. Any
        /// value other than the three members, including 0, therefore returns empty text.
        /// </summary>
        public static string GetDescription(this EDutySchedulingStatus status,IStringLocalizer localizer)
        {
            string line = "";
            if (status == EDutySchedulingStatus.Todo)
            {
                line = localizer["未开始"].Value;
            }
            else if (status == EDutySchedulingStatus.Done)
            {
                line = localizer["已完成"].Value;
            }
            else if (status == EDutySchedulingStatus.Deleted)
            {
                line = localizer["已删除"].Value;
            }
            return line;
        }
    }
}
