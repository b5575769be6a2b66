using Newtonsoft.Json;
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// 月销量统计
    /// </summary>
    [JsonObject]
    public class MonthSaleProductResult : MonthSaleProductTemplate
    {
    }
}
