using Velbetro.Shop.Analysis.ExchangeData.Models.Results;
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 业务员套条码数量
    /// </summary>
    public class SalesmanMonthInfo : SalesmanMonthTemplate
    {
        
    }
}
