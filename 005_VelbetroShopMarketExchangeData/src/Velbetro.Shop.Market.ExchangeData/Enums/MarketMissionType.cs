/*
 * Defines the two mission kinds, System as 1 and Commmon as 2, and gives localized display text
 * for each.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Market.ExchangeData.Enums
{
    public enum EMarketMissionType
    {
        /// <summary>
        /// 系统任务
        /// </summary>
        System = 1,

        /// <summary>
        /// 普通任务
        /// </summary>
        Commmon = 2
    }
    public static class EMarketMissionTypeEntension
    {
        /// <summary>
        /// The enum has no member for 0, so a default or unset value goes to the default branch and
        /// returns an empty string.
        /// </summary>
        public static string GetDescription(this EMarketMissionType status, IStringLocalizer localizer)
        {
            string line;
            switch (status)
            {
                case EMarketMissionType.System:
                    line = localizer["系统任务"];
                    break;
                case EMarketMissionType.Commmon:
                    line = localizer["普通任务"];
                    break;
                default:
                    line = "";
                    break;
            }
            return line;
        }
    }
}
