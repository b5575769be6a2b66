using System;
using ValleLia;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class DailySaleSummationQuery : PageSort
    {
        /// <summary>
        /// 公司Id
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
        /// 渠道ID
        /// </summary>
        public long ChannelId { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime AnalysisStartDate { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime AnalysisEndDate { get; set; }
    }
}
