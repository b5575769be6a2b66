/*
 * Extends the salesman statistic template with a brand company name and a salesman nickname, both
 * stored as plain text.
 */
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class SalesmanStatisticResult : SalesmanStatisticTemplate
    {
        /// <summary>
        /// 厂商
        /// </summary>
        public string BrandCompanyName { get; set; }
        /// <summary>
        /// 业务员姓名
        /// </summary>
        public string SalesmanNick { get; set; }
    }
}
