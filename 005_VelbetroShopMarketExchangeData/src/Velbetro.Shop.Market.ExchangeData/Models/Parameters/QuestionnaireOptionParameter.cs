/*
 * Uses the questionnaire option template unchanged and adds no members.
 */
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    public class QuestionnaireOptionParameter : QuestionnaireOptionTemplate
    {

    }
}
