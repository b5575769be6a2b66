using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    ///  客户登录状态表查询parameter
    /// </summary>
    public class CustomerLoginActiveParameter : CustomerLoginActiveTemplate
    {

    }
}
