using Newtonsoft.Json;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    /// <summary>
    /// 调研表
    /// </summary>
    public class QuestionnaireResult : QuestionnaireTemplate
    { 
        
    }
}
