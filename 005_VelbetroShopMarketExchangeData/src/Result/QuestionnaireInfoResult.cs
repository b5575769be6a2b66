/*
 * Questionnaire template plus its list of problems, which is null until assigned.
 */
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    public class QuestionnaireInfoResult : QuestionnaireTemplate
    { 
        /// <summary>
        /// 调研表问题
        /// </summary>
        public System.Collections.Generic.List<QuestionnaireProblemResult> Problems { get; set; }


    }
}
