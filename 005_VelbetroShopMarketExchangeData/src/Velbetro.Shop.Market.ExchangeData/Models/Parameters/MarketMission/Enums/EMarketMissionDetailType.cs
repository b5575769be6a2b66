/*
 * Defines the sub-record kinds of a mission, numbered 1 to 6, with localized display text and two
 * fixed lists of kinds. The description switch and both lists are written out by hand, so adding a
 * member means updating each of them.
 */
using Microsoft.Extensions.Localization;
using System.Collections.Generic;

namespace Velbetro.Shop.Market.ExchangeData.Enums
{
    /// <summary>
    /// 任务子记录类型
    /// </summary>
    public enum EMarketMissionDetailType
    {
        /// <summary>
        /// 问卷
        /// </summary>
        Question =1,
        /// <summary>
        /// 产品陈列
        /// </summary>
        DisplayCheck =2,
        /// <summary>
        /// 库存检查
        /// </summary>
        StoreCheck =3,
        /// <summary>
        /// 产品信息上报
        /// </summary>
        ShelfProduct =4,
        /// <summary>
        /// 竞品信息上报
        /// </summary>
        ShelfOuterProduct =5,

        /// <summary>
        /// 签到
        /// </summary>
        Sign =6
    }

    public static class EMarketMissionDetailTypeExtension
    {
        /// <summary>
        /// Maps five of the six kinds to localizer keys, choosing the text in the switch below.
        /// </summary>
        public static string GetDescription(this EMarketMissionDetailType status, IStringLocalizer localizer)
        {
            string line;
            switch (status)
            {
                case EMarketMissionDetailType.Question:
                    line = localizer["问卷"];
                    break;
                case EMarketMissionDetailType.DisplayCheck:
                    line = localizer["陈列检查"];
                    break;
                case EMarketMissionDetailType.StoreCheck:
                    line = localizer["库存检查"];
                    break;
                case EMarketMissionDetailType.ShelfProduct:
                    line = localizer["货架产品信息上报"];
                    break;
                case EMarketMissionDetailType.ShelfOuterProduct:
                    line = localizer["货架竞品信息上报"];
                    break;
                // Sign (6) has no case above, so it ends up here and yields an empty string. Any
                // undefined value does the same.
                default:
                    line = "";
                    break;
            }
            return line;
        }

        /// <summary>
        /// Returns a new list on each call, so callers may change it without affecting others. It
        /// holds the five kinds from Question through ShelfOuterProduct and leaves out Sign.
        /// </summary>
        public static List<EMarketMissionDetailType> GetList()
        {
            return new List<EMarketMissionDetailType>
            {
                EMarketMissionDetailType.Question,
                EMarketMissionDetailType.DisplayCheck,
                EMarketMissionDetailType.StoreCheck,
                EMarketMissionDetailType.ShelfProduct,
                EMarketMissionDetailType.ShelfOuterProduct,
            };
        }


        /// <summary>
        /// Holds the same five kinds as GetList plus Sign, six in all, in value order.
        /// GetDescription gives Sign empty text, so labels built from this list come out empty for
        /// that entry.
        /// </summary>
        public static List<EMarketMissionDetailType> GetTaskList()
        {
            return new List<EMarketMissionDetailType>
            {
                EMarketMissionDetailType.Question,
                EMarketMissionDetailType.DisplayCheck,
                EMarketMissionDetailType.StoreCheck,
                EMarketMissionDetailType.ShelfProduct,
                EMarketMissionDetailType.ShelfOuterProduct,
                EMarketMissionDetailType.Sign,
            };
        }
    }
}
