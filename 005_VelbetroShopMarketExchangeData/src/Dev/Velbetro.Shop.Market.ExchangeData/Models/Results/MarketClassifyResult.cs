using Newtonsoft.Json;
using System.Collections.Generic;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    /// <summary>
    /// 商品分类返回实体
    /// </summary>
    [JsonObject]
    public class MarketClassifyResult
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 订单管理员id
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// 图片id
        /// </summary>
        [JsonProperty("img_id")]
        public long ImgId { get; set; }
        /// <summary>
        /// 顺序
        /// </summary>
        [JsonProperty("queue")]
        public int Queue { get; set; }
    }
}
