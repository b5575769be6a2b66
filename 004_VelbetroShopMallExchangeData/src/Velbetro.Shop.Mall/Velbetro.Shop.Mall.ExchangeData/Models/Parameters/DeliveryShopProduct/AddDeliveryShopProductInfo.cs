using System.Collections.Generic;

using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 配送(产品)店铺添加产品参数
    /// </summary>
    [JsonObject]
    public class AddDeliveryShopProductInfo
    {
        /// <summary>
        /// 代理商Id
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }

        /// <summary>
        /// 配送店铺Id列表
        /// </summary>
        [JsonProperty("delivery_shop_ids")]
        public List<long> DeliveryShopIds { get; set; }

        /// <summary>
        /// 渠道Id列表
        /// </summary>
        [JsonProperty("channel_ids")]
        public List<long> ChannelIds { get; set; }

        /// <summary>
        /// 产品Id列表
        /// </summary>
        [JsonProperty("product_ids")]
        public List<long> ProductIds { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [JsonProperty("creator")]
        public string Creator { get; set; }
    }
}
