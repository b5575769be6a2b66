using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 协议模版返回数据
    /// </summary>
    public class CustomerProtocolTemplateResult : CustomerProtocolTemplateTemplate
    {
    }
}
