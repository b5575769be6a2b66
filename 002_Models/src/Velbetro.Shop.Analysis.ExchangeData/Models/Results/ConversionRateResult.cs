using Newtonsoft.Json;
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// 转化率统计模型
    /// </summary>
    [JsonObject]
    public class ConversionRateResult: ConversionRateTemplate
    {
    }
}
