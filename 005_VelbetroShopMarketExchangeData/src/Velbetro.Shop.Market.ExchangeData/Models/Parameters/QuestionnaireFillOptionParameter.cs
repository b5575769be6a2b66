/*
 * Adds the option kind to the fill option template. Left unset, it is 0, which names no member.
 */
using Velbetro.Shop.Market.ExchangeData.Enums;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 问卷填写选项
    /// </summary>
    public class QuestionnaireFillOptionParameter : QuestionnaireFillOptionTemplate
    {
        public EQuestionnaireOptionType Type { get; set; }
    }
}
