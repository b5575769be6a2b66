using Velbetro.Shop.Market.ExchangeData.Enums;
using Newtonsoft.Json;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters.MarketMission
{
    /// <summary>
    /// 任务分析管理门店获取历史明细查询参数
    /// </summary>
    [JsonObject]
    public class MarketMissionAnalysisHistoryQueryParameter : PageSort
    {
        /// <summary>
        /// 门店Id
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        /// <summary>
        /// 商户Id
        /// </summary>
        [JsonProperty("mch_id")]
        public long MchId { get; set; }

        /// <summary>
        /// 任务类型
        /// </summary>
        [JsonProperty("type")]
        public EMarketMissionDetailType Type { get; set; }
    }
}
