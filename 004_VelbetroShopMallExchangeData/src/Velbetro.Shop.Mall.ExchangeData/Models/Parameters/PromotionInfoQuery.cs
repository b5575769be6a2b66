using System;
using System.Collections.Generic;
using ValleLia;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 促销查询模型
    /// </summary>
    public class PromotionInfoQuery : PageSort
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; } = null;
        /// <summary>
        /// 类型
        /// </summary>
        public int Type { get; set; } = 0;
        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }
        /// <summary>
        /// 状态集合
        /// </summary>
        public List<int> Statuses { get; set; }
        /// <summary>
        /// 活动范围
        /// </summary>
        public int ReachType { get; set; }
        /// <summary>
        /// 渠道归属
        /// </summary>
        public long AgencyId { get; set; } = 0;
        /// <summary>
        /// 渠道Id筛选
        /// </summary>
        public long? ChannelId { get; set; } = null;

        /// <summary>
        /// 渠道ids筛选
        /// </summary>
        public List<long> ChannelIds { get; set; } = null;
        /// <summary>
        /// 活动区间开始日期
        /// </summary>
        public DateTime BeginStartDateTime { get; set; }
        /// <summary>
        /// 活动区间结束日期
        /// </summary>
        public DateTime EndStartDateTime { get; set; }
        /// <summary>
        /// 活动区间开始日期
        /// </summary>
        public DateTime BeginEndDateTime { get; set; }
        /// <summary>
        /// 活动区间结束日期
        /// </summary>
        public DateTime EndEndDateTime { get; set; }
    }
}
