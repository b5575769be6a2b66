using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 代理绑定银行账号
    /// </summary>
    public class AgencyBankAccountResult:AgencyBankAccountTemplate
    {

    }
}
