using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 产品Id的频道列表查询
    /// </summary>
    public class ProductIdForChannelListQuery
    {
        /// <summary>
        /// 头部参数初始化
        /// </summary>
        public ProductIdForChannelListQuery()
        {
            ChannelIdList = new List<long>();
        }
        /// <summary>
        /// 频道ID列表
        /// </summary>
        public List<long> ChannelIdList { get; set; }
        /// <summary>
        /// 产品ID
        /// </summary>
        public long ProductId { get; set; }
    }
}
