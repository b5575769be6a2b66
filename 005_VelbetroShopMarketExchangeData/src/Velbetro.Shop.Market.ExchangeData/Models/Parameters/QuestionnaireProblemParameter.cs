/*
 * Extends the problem template with an Options list. The list is null until assigned, since no
 * constructor sets it.
 */
using Velbetro.Shop.Market.ExchangeData.Models.Templates;
using System.Collections.Generic;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 问卷问题和选项
    /// </summary>
    public class QuestionnaireProblemParameter : QuestionnaireProblemTemplate
    {
        public List<QuestionnaireOptionParameter> Options { get; set; }
    }
}
