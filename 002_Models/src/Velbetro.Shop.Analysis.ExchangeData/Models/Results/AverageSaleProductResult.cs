using Newtonsoft.Json;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// 商品日均销量
    /// </summary>
    [JsonObject]
    public class AverageSaleProductResult
    {
        /// <summary>
        /// 配送渠道编号
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }
        /// <summary>
        /// Sku编号
        /// </summary>
        [JsonProperty("sku_id")]
        public long SkuId { get; set; }
        /// <summary>
        /// 日均销量
        /// </summary>
        [JsonProperty("count")]
        public float Count { get; set; }
    }
}
