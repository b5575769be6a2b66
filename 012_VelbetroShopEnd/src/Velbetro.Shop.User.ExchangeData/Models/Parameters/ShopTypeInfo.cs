using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    ///客户业态类型表实体
    /// </summary>
    [JsonObject]
    public class ShopTypeInfo : ShopTypeTemplate
    {

    }
}
