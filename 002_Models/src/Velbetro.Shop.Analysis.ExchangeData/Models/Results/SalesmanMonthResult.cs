using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class SalesmanMonthResult : SalesmanMonthTemplate
    {
        /// <summary>
        /// 经销商
        /// </summary>
        public string AgencyName { get; set; }

        /// <summary>
        /// 业务员姓名
        /// </summary>
        public string SalesmanName { get; set; }

        /// <summary>
        /// 业务员电话
        /// </summary>
        public string SalesmanMobile { get; set; }

        /// <summary>
        /// 订单占比
        /// </summary>
        public double CreatePercent { get; set; }
        /// <summary>
        /// 订单完成率
        /// </summary>
        public double FinishPercent { get; set; }
    }
}
