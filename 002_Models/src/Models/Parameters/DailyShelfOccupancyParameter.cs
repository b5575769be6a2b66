using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 每日陈列率
    /// </summary>
    public class DailyShelfOccupancyParameter : DailyShelfOccupancyTemplate
    {
    }
}
