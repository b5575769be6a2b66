/*
 * Defines the user sex codes 0, 1 and 2 and turns each into a localized label.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    public enum WxUserSex
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// 男性
        /// </summary>
        Male = 1,
        /// <summary>
        /// 女性
        /// </summary>
        Female = 2,
    }

    public static class WxUserSexExtions
    {
        /// <summary>
        /// Female and Male are checked by name; anything else, Unknown or an undefined cast such as
        /// 5, falls to the 未知 key. Reading .Value returns plain text, not the LocalizedString.
        /// </summary>
        public static string GetDescription(this WxUserSex sex, IStringLocalizer localizer)
        {
            if(sex == WxUserSex.Female)
            {
                return localizer["女性"].Value;
            }
            if (sex == WxUserSex.Male)
            {
                return localizer["男性"].Value;
            }
            return localizer["未知"].Value;
        }
    }
}
