using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 商户门店关联
    /// </summary>
    public class MchShopRelationParameter : MchShopRelationTemplate
    {
    }
}
