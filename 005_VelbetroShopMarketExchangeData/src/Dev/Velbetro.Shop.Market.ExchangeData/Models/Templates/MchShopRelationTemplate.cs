using Newtonsoft.Json;

namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 商超市场关系表
    /// </summary>
    [JsonObject]
    public class MchShopRelationTemplate
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 店铺Id
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        /// <summary>
        /// 市场Id
        /// </summary>
        [JsonProperty("mch_id")]
        public long MchId { get; set; }

    }
}
