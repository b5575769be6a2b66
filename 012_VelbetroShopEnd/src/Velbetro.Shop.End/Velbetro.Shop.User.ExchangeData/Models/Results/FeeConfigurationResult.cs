using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 费用配置返回数据
    /// </summary>
    public class FeeConfigurationResult : FeeConfigurationTemplate
    {
    }
}
