using Newtonsoft.Json;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 任务人员关联
    /// </summary>
    [JsonObject]
    public class MarketMissionPermissionQueryParameter : PageSort
    {
        /// <summary>
        /// s_market_mission_record表id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 任务id
        /// </summary>
        [JsonProperty("mission_id")]
        public long MissionId { get; set; }

        /// <summary>
        /// 商户Id
        /// </summary>
        [JsonProperty("mch_id")]
        public long MchId { get; set; }

        /// <summary>
        /// 门店id
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

    }
}
