using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 代理商快递店铺实体
    /// </summary>
    public class DeliveryShopInfo : DeliveryShopTemplate
    {
    }
}
