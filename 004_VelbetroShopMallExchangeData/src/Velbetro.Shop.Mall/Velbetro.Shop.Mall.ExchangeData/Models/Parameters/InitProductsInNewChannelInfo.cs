using System.Collections.Generic;
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 初始化配送店上传频道参数
    /// </summary>
    [JsonObject]
    public class InitProductsInNewChannelInfo
    {
        /// <summary>
        /// 商城代理商ID
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        /// <summary>
        /// 配送(产品)店铺ID列表
        /// </summary>
        [JsonProperty("delivery_shop_ids")]
        public List<long> DeliveryShopIds { get; set; }
        /// <summary>
        /// 新建渠道ID
        /// </summary>
        [JsonProperty("new_channel_id")]
        public long NewChannelId { get; set; }
        /// <summary>
        /// 用于管理价表的产品频道ID
        /// </summary>
        [JsonProperty("from_pricing_channel_id")]
        public long FromPricingChannelId { get; set; }
        /// <summary>
        /// 涨价比率
        /// </summary>
        [JsonProperty("growing_rate")]
        public double GrowingRate { get; set; }
        /// <summary>
        /// 定价人
        /// </summary>
        [JsonProperty("pricinged_man")]
        public string PricingedMan { get; set; }
    }
}
