using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 信息变更记录表
    /// </summary>
    public class UpdateShopRecordParameter : UpdateShopRecordTemplate
    {

    }
}
