using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 客户扩展信息实体
    /// </summary>
    public class CustomerExtendInfo : CustomerExtendTemplate
    {
    }
}
