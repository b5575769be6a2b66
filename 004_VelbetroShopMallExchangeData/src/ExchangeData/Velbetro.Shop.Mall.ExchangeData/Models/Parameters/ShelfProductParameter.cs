using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 货架产品信息
    /// </summary>
    public class ShelfProductParameter : ShelfProductTemplate
    {
    }
}
