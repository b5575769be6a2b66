using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 顾客登陆活跃度数据
    /// </summary>
    public class CustomerLoginActiveResult : CustomerLoginActiveTemplate
    {
    }
}
