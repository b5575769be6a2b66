using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 产品ID列表的频道列表查询
    /// </summary>
    public class ProductIdListForChannelListQuery
    {
        /// <summary>
        /// 头部参数初始化
        /// </summary>
        public ProductIdListForChannelListQuery()
        {
            ChannelIdList = new List<long>();
            ProductIdList = new List<long>();
        }
        /// <summary>
        /// 配送（产品)店铺ID
        /// </summary>
        public long DeliveryShopId { get; set; }
        /// <summary>
        /// 频道ID列表
        /// </summary>
        public List<long> ChannelIdList { get; set; }
        /// <summary>
        /// 产品ID列表
        /// </summary>
        public List<long> ProductIdList { get; set; }
    }
}
