using System;
using ValleLia;
using Velbetro.Shop.Analysis.ExchangeData.Models.Results;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class CusTradeQuery : PageSort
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
        /// 渠道Id
        /// </summary>
        public long ChannelId { get; set; }

        /// <summary>
        /// 客户Id
        /// </summary>
        public long CustomerId { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// 所属业务员
        /// </summary>
        public string SalesmanName { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime BeginTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
    }
}
