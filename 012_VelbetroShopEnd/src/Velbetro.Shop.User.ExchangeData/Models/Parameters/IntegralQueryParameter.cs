using System;
using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 积分流水表查询parameter
    /// </summary>
    public class IntegralQueryParameter : PageSort
    {
        /// <summary>
        /// 业务总公司Id， 等于0时，查询所有数据
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 业务分公司Id， 等于0时，查询所有
        /// </summary>
        public long BranchCId { get; set; }

        /// <summary>
        /// 代理商Id
        /// </summary>
        public long AgencyId { set; get; }
        /// <summary>
        /// 渠道Id
        /// </summary>
        public long ChannelId { set; get; }
        /// <summary>
        /// 客户Id
        /// </summary>
        public long CustomerId { set; get; }
        /// <summary>
        /// 积分来源
        /// </summary>
        public EIntegralSourceType Source { get; set; }
        /// <summary>
        /// 是否已同步
        /// </summary>
        public bool? IsSynced { get; set; }
        /// <summary>
        /// 订单最晚期限时间
        /// </summary>
        public DateTime OrderLimitTime { get; set; }
    }
}
