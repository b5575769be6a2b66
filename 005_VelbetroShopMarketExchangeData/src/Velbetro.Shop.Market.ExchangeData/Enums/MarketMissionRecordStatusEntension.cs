/*
 * Defines the execution states of a single shop's mission record and maps each state to localized
 * display text. All is set to 0 and WaitFinish to 1, and UnFinished and Finished follow as 2 and
 * 3.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Market.ExchangeData.Enums
{
    /// <summary>
    /// S_MARKET_MISSION_RECORD 单个门店任务执行状态
    /// </summary>
    public enum EMarketMissionRecordStatus
    {
        /// <summary>
        /// 全部
        /// </summary>
        All = 0,

        /// <summary>
        /// 待完成
        /// </summary>
        WaitFinish = 1,

        /// <summary>
        /// 未完成
        /// </summary>
        UnFinished ,

        /// <summary>
        /// 已完成
        /// </summary>
        Finished 

    }
    public static class EMarketMissionRecordStatusEntension
    {
        /// <summary>
        /// Chooses one localizer key per member. A value that is not a member, for example
        /// (EMarketMissionRecordStatus)9, returns an empty string instead of throwing.
        /// </summary>
        public static string GetDescription(this EMarketMissionRecordStatus status, IStringLocalizer localizer)
        {
            string line;
            switch (status)
            {
                case EMarketMissionRecordStatus.WaitFinish:
                    line = localizer["待完成"];
                    break;
                case EMarketMissionRecordStatus.Finished:
                    line = localizer["已完成"];
                    break;
                case EMarketMissionRecordStatus.UnFinished:
                    line = localizer["未完成"];
                    break;
                case EMarketMissionRecordStatus.All:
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
