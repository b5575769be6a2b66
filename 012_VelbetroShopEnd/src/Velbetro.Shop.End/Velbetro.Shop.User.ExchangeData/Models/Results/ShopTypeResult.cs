using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 店面类型返回数据
    /// </summary>
    public class ShopTypeResult : ShopTypeTemplate
    {
    }
}
