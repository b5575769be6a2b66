/*
 * Defines the publication state of a mission with explicit values 0 to 3. An extension method
 * renders a state as localized text.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Market.ExchangeData.Enums
{
    public enum EMarketMissionStatus
    {
        /// <summary>
        /// 全部
        /// </summary>
        All = 0,

        /// <summary>
        /// 未发布
        /// </summary>
        Unpublished = 1,

        /// <summary>
        /// 已发布
        /// </summary>
        Published = 2,

        /// <summary>
        /// 已关闭
        /// </summary>
        Closed = 3
    }
    public static class EMarketMissionStatusEntension
    {
        /// <summary>
        /// Each of the four named states maps to its own localizer key. Any other integer cast to
        /// the enum yields an empty string. All (0) is also the value of an EMarketMissionStatus
        /// field that was never set.
        /// </summary>
        public static string GetDescription(this EMarketMissionStatus status, IStringLocalizer localizer)
        {
            string line;
            switch (status)
            {
                case EMarketMissionStatus.Unpublished:
                    line = localizer["未发布"];
                    break;
                case EMarketMissionStatus.Published:
                    line = localizer["已发布"];
                    break;
                case EMarketMissionStatus.Closed:
                    line = localizer["已关闭"];
                    break;
                case EMarketMissionStatus.All:
                    line = localizer["全部"];
                    break;
                default:
                    line = "";
                    break;
            }
            return line;
        }
    }
}
