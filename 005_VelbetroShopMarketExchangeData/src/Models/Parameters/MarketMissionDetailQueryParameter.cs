/*
 * Paged filter for mission details by id, mission id, foreign id and detail type, with paging
 * inherited from PageSort.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Market.ExchangeData.Enums;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// Type is an enum, so an omitted type key binds default(EMarketMissionDetailType), which is 0,
    /// and ids left out bind 0 as well.
    /// </summary>
    [JsonObject]
    public class MarketMissionDetailQueryParameter : PageSort
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 任务ID
        /// </summary>
        [JsonProperty("mission_id")]
        public long MissionId { get; set; }
        /// <summary>
        /// 外键ID
        /// </summary>
        [JsonProperty("foreign_id")]
        public long ForeignId { get; set; }
        /// <summary>
        /// 门店任务明细类型
        /// 1调研表、2陈列表
        /// </summary>
        [JsonProperty("type")]
        public EMarketMissionDetailType Type { get; set; }
    }
}
