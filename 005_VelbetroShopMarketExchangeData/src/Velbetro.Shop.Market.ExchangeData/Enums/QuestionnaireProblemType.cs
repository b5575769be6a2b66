/*
 * Defines the questionnaire problem kinds and two helpers. One renders a kind as localized text,
 * and the other lists every kind as select items. The list helper takes each item's text from
 * GetDescription, so both use the same keys.
 */
using Microsoft.Extensions.Localization;
using Velbetro.Shop.Base.Objects;
using System.Collections.Generic;

namespace Velbetro.Shop.Market.ExchangeData.Enums
{
    /// <summary>
    /// 问卷问题类型
    /// </summary>
    public enum EQuestionnaireProblemType
    {
        /// <summary>
        /// 单选
        /// </summary>
        Radio =1,

        /// <summary>
        /// 多选
        /// </summary>
        Multiple,

        /// <summary>
        /// 判断
        /// </summary>
        Judge,

        /// <summary>
        /// 填空
        /// </summary>
        Fill
    }

    public static class EQuestionnaireProblemTypeExtension
    {
        /// <summary>
        /// Values outside 1 to 4 fall to the default and return an empty string.
        /// </summary>
        public static string GetDescription(this EQuestionnaireProblemType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case EQuestionnaireProblemType.Radio:
                    return localizer["单选"];
                case EQuestionnaireProblemType.Multiple:
                    return localizer["多选"];
                case EQuestionnaireProblemType.Judge:
                    return localizer["判断"];
                case EQuestionnaireProblemType.Fill:
                    return localizer["填空"];
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns a new list on each call, with one item per member in ascending value order:
        /// Radio "1", Multiple "2", Judge "3", Fill "4". Only the item whose member equals type is
        /// Selected, and by default that is Radio. A type that is no member, for example
        /// (EQuestionnaireProblemType)9, leaves every item unselected.
        /// </summary>
        public static List<SelectItem> GetSelectItems(IStringLocalizer localizer, EQuestionnaireProblemType type = EQuestionnaireProblemType.Radio)
        {
            var selectItems = new List<SelectItem>();

            var items = System.Enum.GetValues(typeof(EQuestionnaireProblemType));

            foreach (var item in items)
            {
                selectItems.Add(new SelectItem
                {
                    Text = ((EQuestionnaireProblemType)item).GetDescription(localizer),
                    Value = ((int)item).ToString(),
                    Selected = (EQuestionnaireProblemType)item == type
                });
            }

            return selectItems;
        }
    }
}
