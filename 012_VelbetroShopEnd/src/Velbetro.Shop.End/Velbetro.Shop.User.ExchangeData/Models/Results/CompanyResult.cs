using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 公司描述类.
    /// </summary>
    public class CompanyResult : CompanyTemplate
    {
    }
}
