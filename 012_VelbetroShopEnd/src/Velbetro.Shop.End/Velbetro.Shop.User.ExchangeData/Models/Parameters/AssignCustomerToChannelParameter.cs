/*
 * Request that changes which salesmen serve one customer: ChannelIds lists IDs to assign and
 * RemoveChannelIds lists IDs to drop. Neither list is initialized, so both are null until set.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    public class AssignCustomerToChannelParameter
    {
        /// <summary>
        /// 顾客ID
        /// </summary>
        public long CustomerId { get; set; }

        /// <summary>
        /// 业务员Id
        /// </summary>
        public List<long> ChannelIds { get; set; }
        /// <summary>
        /// 删除业务员Id
        /// </summary>
        public List<long> RemoveChannelIds { get; set; }
    }
}
