using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    /// <summary>
    /// 问题选项
    /// </summary>
    public class QuestionnaireOptionResult : QuestionnaireOptionTemplate
    { 
        
    }
}
