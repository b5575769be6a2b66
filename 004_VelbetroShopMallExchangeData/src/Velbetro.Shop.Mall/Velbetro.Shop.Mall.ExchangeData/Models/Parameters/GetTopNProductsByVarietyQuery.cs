using System.Collections.Generic;

using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 根据品种获取排行前N产品参数
    /// </summary>
    public class GetTopNProductsByVarietyQuery
    {
        /// <summary>
        /// 品种Id列表
        /// </summary>
        public List<long> VarietyIdList { get; set; }

        /// <summary>
        /// 商城代理商Id
        /// </summary>
        public long AgencyId { get; set; }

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
