using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    ///客户签署协议模板表实体
    /// </summary>
    public class CustomerProtocolTemplateInfo : CustomerProtocolTemplateTemplate
    {

    }
}
