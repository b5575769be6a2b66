/*
 * Desc maps the three charge modes ByPrice, ByQuantity and Mixture to localized labels through the
 * given localizer; any other value returns an empty string without consulting the localizer.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class EChargeModeExtensions
    {
        public static string Desc(this EChargeMode mode, IStringLocalizer localizer)
        {
            switch (mode)
            {
                case EChargeMode.ByPrice:
                    return localizer["按金额计算"];
                case EChargeMode.ByQuantity:
                    return localizer["按数量计算"];
                case EChargeMode.Mixture:
                    return localizer["混合模式"];
                default:
                    return "";
            }
        }    }
}
