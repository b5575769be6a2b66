using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 特殊商品定价信息
    /// </summary>
    public class CategoryProductPricingInfo : CategoryProductPricingTemplate
    {
    }
}
