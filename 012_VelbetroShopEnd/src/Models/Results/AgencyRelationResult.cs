using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 代理父子关系
    /// </summary>
    [JsonObject]
    public class AgencyRelationResult : AgencyRelationTemplate
    {
      
    }
}
