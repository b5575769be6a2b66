/*
 * Gives each EIntegralSourceType a localized label and an integer from GetKdsOperationType. Both
 * are plain switches with a fallback, so an unlisted value, such as an unset 0, yields an empty
 * label and an operation type of 0. A new source needs a case in both methods, or it silently gets
 * these fallbacks.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class EIntegralSourceTypeExtension
    {
        public static string GetDescription(this EIntegralSourceType sourceType,IStringLocalizer localizer)
        {
            switch (sourceType)
            {
                case EIntegralSourceType.Registration:
                    return localizer["首次注册"];
                case EIntegralSourceType.ReferRegistration:
                    return localizer["推广门店注册"];
                case EIntegralSourceType.Login:
                    return localizer["每日登录"];
                case EIntegralSourceType.FirstOrder:
                    return localizer["首次下单"];
                case EIntegralSourceType.Buying:
                    return localizer["商品购买（普通）"];
                case EIntegralSourceType.BuyingSpecial:
                    return localizer["商品购买（特殊）"];
                default:
                    return "";
            }
        }

        /// <summary>
        /// Registration maps to 1 and the other five listed sources to 2; for example Buying gives
        /// 2, and any unknown value gives 0.
        /// </summary>
        public static int GetKdsOperationType(this EIntegralSourceType sourceType)
        {
            switch (sourceType)
            {
                case EIntegralSourceType.Registration:
                    return 1;
                // These cases stack with no body between them, so all five share the single return
                // below.
                case EIntegralSourceType.Login:
                case EIntegralSourceType.ReferRegistration:
                case EIntegralSourceType.Buying:
                case EIntegralSourceType.BuyingSpecial:
                case EIntegralSourceType.FirstOrder:
                    return 2;
                default:
                    return 0;
            }
        }
    }
}
