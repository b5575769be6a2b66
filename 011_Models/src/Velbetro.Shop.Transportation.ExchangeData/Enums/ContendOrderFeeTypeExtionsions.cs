/*
 * Maps an EContendOrderFeeType to display text through the supplied IStringLocalizer, using each
 * member's Chinese text as the lookup key.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public static class ContendOrderFeeTypeExtionsions
    {
        public static string Desc(this EContendOrderFeeType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case EContendOrderFeeType.ByProTotPriPerct:
                    return localizer["按配送单商品总价百分比"];
                case EContendOrderFeeType.ManualSetting:
                    return localizer["手动设置"];
                // Any other value, such as 0, gives an empty string.
                default:
                    return string.Empty;
            }
        }
    }
}
