using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 商户表查询parameter
    /// </summary>
    public class CompanyParameter : CompanyTemplate
    {

    }
}
