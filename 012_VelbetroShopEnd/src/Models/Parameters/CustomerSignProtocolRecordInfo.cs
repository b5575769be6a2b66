using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    ///客户签署协议记录实体
    /// </summary>
    public class CustomerSignProtocolRecordInfo : CustomerSignProtocolRecordTemplate
    {

    }
}
