using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 根据分组获取排行前N产品参数
    /// </summary>
    public class GetTopNProductsByGroupQuery
    {
        /// <summary>
        /// 商城代理商分组Id列表
        /// </summary>
        public List<long> GroupIdList { get; set; }

        /// <summary>
        /// 所属产品店铺Id
        /// </summary>
        public long DeliveryShopId { get; set; }

        /// <summary>
        /// 频道Id
        /// </summary>
        public long ChannelId { get; set; }

        /// <summary>
        /// 产品状态
        /// </summary>
        public ProductStatus ProductStatus { get; set; }

        /// <summary>
        /// 返回前多少
        /// </summary>
        public int TopN { get; set; }
    }
}
