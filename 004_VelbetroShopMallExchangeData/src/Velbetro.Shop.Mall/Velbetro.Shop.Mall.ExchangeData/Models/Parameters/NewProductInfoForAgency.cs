using System.Collections.Generic;

using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 新建代理商产品参数
    /// </summary>
    [JsonObject]
    public class NewProductInfoForAgency
    {
        /// <summary>
        /// 渠道Id列表
        /// </summary>
        [JsonProperty("channel_ids")]
        public List<long> ChannelIds { get; set; }

        /// <summary>
        /// 产品信息
        /// </summary>
        [JsonProperty("product_info")]
        public NewAgencyProductInfo ProductInfo { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        [JsonProperty("operator")]
        public string Operator { get; set; }
    }
}
