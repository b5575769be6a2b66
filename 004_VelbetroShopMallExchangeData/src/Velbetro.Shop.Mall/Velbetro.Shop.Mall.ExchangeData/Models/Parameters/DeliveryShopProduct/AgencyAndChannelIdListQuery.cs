using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 代理商和渠道ID列表查询
    /// </summary>
    public class AgencyAndChannelIdListQuery
    {
        /// <summary>
        /// 商城代理商ID
        /// </summary>
        public long AgencyId { get; set; }

        /// <summary>
        /// 渠道ID列表
        /// </summary>
        public List<long> ChannelIdList { get; set; }
    }
}
