using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 客户信用记录实体
    /// </summary>
    [JsonObject]
    public class CreditRecordInfo : CreditRecordTemplate
    {

    }
}
