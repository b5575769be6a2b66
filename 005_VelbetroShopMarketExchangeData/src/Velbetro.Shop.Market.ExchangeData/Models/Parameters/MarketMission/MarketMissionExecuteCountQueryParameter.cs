using Newtonsoft.Json;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters.MarketMission
{
    /// <summary>
    /// 任务执行统计参数
    /// </summary>
    [JsonObject]
    public class MarketMissionExecuteCountQueryParameter : PageSort
    {
        /// <summary>
        /// 商户
        /// </summary>
        [JsonProperty("mch_id")]
        public long MchId { get; set; }

        /// <summary>
        /// 门店Id
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        /// <summary>
        /// 任务Id
        /// </summary>
        [JsonProperty("mission_id")]
        public long MissionId { get; set; }
    }
}
