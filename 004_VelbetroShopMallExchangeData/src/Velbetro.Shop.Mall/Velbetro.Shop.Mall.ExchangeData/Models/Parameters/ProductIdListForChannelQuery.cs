/*
 * JSON parameter that pairs one delivery shop and one channel with several product ids.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 产品ID列表的频道查询参数
    /// </summary>
    [JsonObject]
    public class ProductIdListForChannelQuery
    {
        /// <summary>
        /// 头部参数初始化
        /// </summary>
        public ProductIdListForChannelQuery()
        {
            // The list starts empty so ids can be added at once. A payload without product_id_list
            // leaves it empty rather than null.
            ProductIdList = new List<long>();
        }
        /// <summary>
        /// 配送（产品)店铺ID
        /// </summary>
        [JsonProperty("delivery_shop_id")]
        public long DeliveryShopId { get; set; }
        /// <summary>
        /// 频道ID
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }
        /// <summary>
        /// 产品ID列表
        /// </summary>
        [JsonProperty("product_id_list")]
        public List<long> ProductIdList { get; set; }
    }
}
