using System;
using ValleLia;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class SalesmanStatisticQuery : PageSort
    {
        /// <summary>
        /// 总公司Id
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 分公司Id
        /// </summary>
        public long BranchCId { get; set; }

        /// <summary>
        /// 代理商Id
        /// </summary>
        public long AgencyId { get; set; }

        /// <summary>
        /// 代理商名称
        /// </summary>
        public string AgencyName { get; set; }

        /// <summary>
        /// 业务员ID
        /// </summary>
        public long SalesmanId { get; set; }

        /// <summary>
        /// 业务员姓名
        /// </summary>
        public string SalesmanName { get; set; }

        /// <summary>
        /// 业务员手机号
        /// </summary>
        public string SalesmanMobile { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime AnalysisDate { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime AnalysisEndDate { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
    }
}
