/*
 * Defines the two payment order kinds and maps each to a label taken from the supplied
 * IStringLocalizer.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Analysis.ExchangeData.Enums
{
    public enum EPayOrderType
    {
        /// <summary>
        /// 首款
        /// </summary>
        Advance = 1,
        /// <summary>
        /// 尾款
        /// </summary>
        Retainage = 2
    }

    public static class EPayOrderTypeExtensions
    {
        public static string Desc(this EPayOrderType type,IStringLocalizer localizer)
        {
            switch (type)
            {
                case EPayOrderType.Advance:
                    return localizer["首款"];
                case EPayOrderType.Retainage:
                    return localizer["尾款"];
            }
            // Any other value, including the default 0, falls through the switch and gets an empty
            // string.
            return string.Empty;
        }
    }
}
