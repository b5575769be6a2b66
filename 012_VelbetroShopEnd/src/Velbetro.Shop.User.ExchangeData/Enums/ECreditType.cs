/*
 * Desc gives a localized label for a customer credit record type, covering Reward and Deduction.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 客户信贷记录枚举类型
    /// </summary>
    public static class CreditTypeExtension
    {
        /// <summary>
        /// 描述
        /// </summary>
        /// <param name="type"></param>
        /// <param name="localizer"></param>
        /// <returns></returns>
        public static string Desc(this ECreditType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case ECreditType.Reward:
                    return localizer["奖励"];
                case ECreditType.Deduction:
                    return localizer["抵扣"];
                // Any other value, including an undefined integer cast to the enum, returns an
                // empty string, and no localizer lookup happens.
                default:
                    return "";
            }
        }
    }
}
