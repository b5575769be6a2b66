/*
 * Defines the questionnaire option kinds and two helpers. One renders a kind as localized text,
 * and the other builds a dropdown list of every kind. GetSelectItems calls GetDescription for each
 * member, so the list text comes from the same localizer keys.
 */
using Microsoft.Extensions.Localization;
using Velbetro.Shop.Base.Objects;
using System.Collections.Generic;

namespace Velbetro.Shop.Market.ExchangeData.Enums
{
    /// <summary>
    /// 问卷选项类型
    /// </summary>
    public enum EQuestionnaireOptionType
    {
        /// <summary>
        /// 文字
        /// </summary>
        Text = 1,

        /// <summary>
        /// 图片
        /// </summary>
        Image,

        /// <summary>
        /// 数字
        /// </summary>
        Number,

        /// <summary>
        /// 时间
        /// </summary>
        Time
    }

    public static class EQuestionnaireOptionTypeExtension
    {
        public static string GetDescription(this EQuestionnaireOptionType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case EQuestionnaireOptionType.Text:
                    return localizer["文字"];
                case EQuestionnaireOptionType.Image:
                    return localizer["图片"];
                case EQuestionnaireOptionType.Number:
                    return localizer["数字"];
                case EQuestionnaireOptionType.Time:
                    return localizer["时间"];
                default:
                    return "";
            }
        }

        /// <summary>
        /// Builds a new list with one SelectItem per enum member. Value holds the member's integer
        /// as a string, and Selected is true only for the member equal to type. Enum.GetValues
        /// returns members in ascending value order, so the list runs Text "1", Image "2", Number
        /// "3", Time "4". Passing a value that is no member, such as 0, leaves every item
        /// unselected.
        /// </summary>
        public static List<SelectItem> GetSelectItems(IStringLocalizer localizer, EQuestionnaireOptionType type = EQuestionnaireOptionType.Text)
        {
            var selectItems = new List<SelectItem>();

            var items = System.Enum.GetValues(typeof(EQuestionnaireOptionType));

            foreach (var item in items)
            {
                selectItems.Add(new SelectItem
                {
                    Text = ((EQuestionnaireOptionType)item).GetDescription(localizer),
                    Value = ((int)item).ToString(),
                    Selected = (EQuestionnaireOptionType)item == type
                });
            }

            return selectItems;
        }
    }
}
