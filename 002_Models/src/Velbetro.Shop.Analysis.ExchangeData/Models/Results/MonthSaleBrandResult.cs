using Newtonsoft.Json;
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// 月品牌销量统计
    /// </summary>
    public class MonthSaleBrandResult : MonthSaleBrandTemplate
    {
    }
}
