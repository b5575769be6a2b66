using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 购物单扩展信息，填充购物单相关的，不需要写入的字段信息
    /// </summary>
    public class TradeExpandParameter : TradeExpandTemplate
    {
    }
}
