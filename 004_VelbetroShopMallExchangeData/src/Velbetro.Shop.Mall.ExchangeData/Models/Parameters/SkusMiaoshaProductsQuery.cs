using Newtonsoft.Json;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 根据商品skuID检索当前渠道下的活动产品信息
    /// </summary>
    public class SkusMiaoshaProductsQuery
    {
        /// <summary>
        /// 用户渠道ID
        /// </summary>
        public long AgencyId { get; set; }
        /// <summary>
        /// 用户渠道ID
        /// </summary>
        public long ChannelId { get; set; }
        /// <summary>
        /// skuID集合
        /// </summary>
        public List<long> SkuIdList { get; set; }
    }
}
