using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 费用规则配置表查询模型
    /// </summary>
    public class FeeConfigurationParameter : FeeConfigurationTemplate
    {
        
    }
}
