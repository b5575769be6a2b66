using Newtonsoft.Json;

namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 商超收藏表
    /// </summary>
    [JsonObject]
    public class ShopCollectTemplate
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
        /// 店员Id
        /// </summary>
        [JsonProperty("staff_id")]
        public long StaffId { get; set; }

    }
}
