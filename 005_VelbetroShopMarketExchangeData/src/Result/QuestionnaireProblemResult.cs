using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    /// <summary>
    /// 调研问题
    /// </summary>
    public class QuestionnaireProblemResult : QuestionnaireProblemTemplate
    {
        /// <summary>
        /// 问题选项列表
        /// </summary>
        public System.Collections.Generic.List<QuestionnaireOptionResult> Options { get; set; }
    }
}
