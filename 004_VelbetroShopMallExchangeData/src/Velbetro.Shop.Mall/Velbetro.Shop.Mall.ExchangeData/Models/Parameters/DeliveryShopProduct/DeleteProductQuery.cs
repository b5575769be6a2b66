using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 删除产品参数
    /// </summary>
    public class DeleteProductQuery
    {
        /// <summary>
        /// 产品ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 商城代理商ID
        /// </summary>
        public long AgencyId { get; set; }

        /// <summary>
        /// 配送(产品)店铺ID
        /// </summary>
        public long DeliveryShopId { get; set; }

        /// <summary>
        /// 渠道ID列表
        /// </summary>
        public List<long> ChannelIdList { get; set; } = new List<long>();
    }
}
