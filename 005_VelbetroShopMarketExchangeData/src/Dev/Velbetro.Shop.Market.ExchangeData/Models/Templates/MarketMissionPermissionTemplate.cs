using Newtonsoft.Json;

namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 任务人员权限
    /// </summary>
    [JsonObject]
    public class MarketMissionPermissionTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 外键-市场任务ID
        /// </summary>
        [JsonProperty("mission_id")]
        public long MissionId { get; set; }

        /// <summary>
        /// 市场ID
        /// </summary>
        [JsonProperty("mch_id")]
        public long MchId { get; set; }

        /// <summary>
        /// 超市id
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }
    }
}
