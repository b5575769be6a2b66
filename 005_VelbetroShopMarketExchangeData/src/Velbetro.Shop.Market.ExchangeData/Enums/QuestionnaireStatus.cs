/*
 * Defines the questionnaire states, numbered 1 to 3 starting from NotEnable, and their localized
 * display text.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Market.ExchangeData.Enums
{
    /// <summary>
    /// 问卷状态
    /// </summary>
    public enum EQuestionnaireStatus
    {
        /// <summary>
        /// 未启用
        /// </summary>
        NotEnable=1,
        /// <summary>
        /// 已启用
        /// </summary>
        Enabled,
        /// <summary>
        /// 已禁用
        /// </summary>
        Disabled        
    }

    public static class EQuestionnaireStatusExtension
    {
        /// <summary>
        /// Maps each of the three states to the localizer key chosen in its case. A value that is
        /// no member returns an empty string. That includes 0, the value of an unset field of this
        /// type.
        /// </summary>
        public static string GetDescription(this EQuestionnaireStatus status, IStringLocalizer localizer)
        {
            switch (status)
            {
                case EQuestionnaireStatus.NotEnable:
                    return localizer["未开启"];
                case EQuestionnaireStatus.Enabled:
                    return localizer["已开启"];
                case EQuestionnaireStatus.Disabled:
                    return localizer["已关闭"];
                default:
                    return "";
            }
        }
    }

}
