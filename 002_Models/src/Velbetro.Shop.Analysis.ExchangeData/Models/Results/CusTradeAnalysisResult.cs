using Newtonsoft.Json;
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// 客户活跃度交易统计
    /// </summary>
    public class CusTradeAnalysisResult: CusPurchaseTradeTemplate
    {
        /// <summary>
        /// 用户头像
        /// </summary>
        public string AvatarUrl { get; set; }
    }
}
