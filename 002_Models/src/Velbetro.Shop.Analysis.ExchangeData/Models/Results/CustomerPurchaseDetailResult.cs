using Newtonsoft.Json;
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// 客户采购统计-客户购买详情
    /// </summary>
    public class CustomerPurchaseDetailResult : CustomerPurchaseDetailTemplate
    {
    }
}
