/*
 * Defines the states of a main mission record and turns each one into display text through a
 * localizer. All is the first member and has no initializer, so it is 0. WaitFinish is set to 1,
 * and Processing and Finished follow as 2 and 3.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Market.ExchangeData.Enums
{
    /// <summary>
    /// 任务主记录 状态 
    /// </summary>
    public enum EMarketMissionMainRecordStatus
    {
        /// <summary>
        /// 全部
        /// </summary>
        All,
        /// <summary>
        /// 待完成
        /// </summary>
        WaitFinish = 1,
        /// <summary>
        /// 进行中
        /// </summary>
        Processing,
        /// <summary>
        /// 已完成
        /// </summary>
        Finished

    }

    public static class EMarketMissionMainRecordStatusEntension
    {
        /// <summary>
        /// Picks a localizer key for each member, using the Chinese source text as the key. The
        /// localized string is converted to string when it is assigned to line. Any value outside
        /// the four members, such as a cast integer 7, falls to the default and returns an empty
        /// string.
        /// </summary>
        public static string GetDescription(this EMarketMissionMainRecordStatus status, IStringLocalizer localizer)
        {
            string line;
            switch (status)
            {
                case EMarketMissionMainRecordStatus.WaitFinish:
                    line = localizer["待完成"];
                    break;
                case EMarketMissionMainRecordStatus.Processing:
                    line = localizer["进行中"];
                    break;
                case EMarketMissionMainRecordStatus.Finished:
                    line = localizer["已完成"];
                    break;
                case EMarketMissionMainRecordStatus.All:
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
