/*
 * Request to sync a delivery shop's products into channels. It names the agency, the delivery
 * shop, the target channel ids and the operator under snake-case JSON keys. The channel list has
 * no initializer, so it is null when the JSON omits it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class SyncDeliveryShopProductInfo
    {
        /// <summary>
        /// 代理商id
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }

        /// <summary>
        /// 发货点id
        /// </summary>
        [JsonProperty("delivery_shop_id")]
        public long DeliveryShopId { get; set; }

        /// <summary>
        /// 同步频道list
        /// </summary>
        [JsonProperty("channel_ids")]
        public List<long> ChannelIds { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        [JsonProperty("creator")]
        public string Creator { get; set; }
    }
}
