using System;
using Velbetro.Shop.Analysis.ExchangeData.Models.Results;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class CustomerPurchaseParameter
    {
        /// <summary>
        /// 公司标识
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 分公司标识
        /// </summary>
        public long BranchCId { get; set; }

        /// <summary>
        /// 代理商标识
        /// </summary>
        public long AgencyId { get; set; }

        /// <summary>
        /// 渠道标识
        /// </summary>
        public long ChannelId { get; set; }

        /// <summary>
        /// 客户标识
        /// </summary>
        public long CustomerId { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public System.DateTime BeginTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public System.DateTime EndTime { get; set; }
    }
}
