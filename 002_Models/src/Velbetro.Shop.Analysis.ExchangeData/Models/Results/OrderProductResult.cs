using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// 订单商品结果集
    /// </summary>
    public class OrderProductResult : OrderProductTemplate
    {
    }
}
