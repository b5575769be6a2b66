using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 商店货架表
    /// </summary>
    public class ShopShelfParameter:ShopShelfTemplate
    {
        
    }
}
