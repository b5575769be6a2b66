using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 费用规则配置表实体
    /// </summary>
    [JsonObject]
    public class FeeConfigurationInfor : FeeConfigurationTemplate
    {

    }
}
