/*
 * Extends the questionnaire template with its list of problems, each of which carries its own
 * options.
 */
using Velbetro.Shop.Market.ExchangeData.Models.Templates;
using System.Collections.Generic;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    public class QuestionnaireParameter : QuestionnaireTemplate
    {
        public List<QuestionnaireProblemParameter> Problems { get; set; }
    }
}
