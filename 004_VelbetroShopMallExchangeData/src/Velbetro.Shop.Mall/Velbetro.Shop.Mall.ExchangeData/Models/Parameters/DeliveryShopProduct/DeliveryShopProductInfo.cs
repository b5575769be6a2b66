using System.Collections.Generic;

using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 配送(产品)店铺产品信息参数
    /// </summary>
    [JsonObject]
    public class DeliveryShopProductInfo
    {
        /// <summary>
        /// 配送(产品)店铺Id
        /// </summary>
        [JsonProperty("delivery_shop_id")]
        public long DeliveryShopId { get; set; }

        /// <summary>
        /// 产品Id列表
        /// </summary>
        [JsonProperty("product_ids")]
        public List<long> ProductIds { get; set; }
    }
}
