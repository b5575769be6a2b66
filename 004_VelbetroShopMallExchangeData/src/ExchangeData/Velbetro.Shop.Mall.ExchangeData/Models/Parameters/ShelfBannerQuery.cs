using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 货架容器信息
    /// </summary>
    public class ShelfBannerQuery : ShelfBannerTemplate
    {

    }
}
