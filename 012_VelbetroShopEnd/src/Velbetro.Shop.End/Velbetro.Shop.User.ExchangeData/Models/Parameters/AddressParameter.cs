using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 顾客购物地址参数
    /// </summary>
    public class AddressParameter : AddressTemplate
    {
    }
}
