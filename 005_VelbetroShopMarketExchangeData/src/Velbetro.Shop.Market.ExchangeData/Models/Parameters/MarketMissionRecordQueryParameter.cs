/*
 * Carries the JSON-bound filter for querying mission records by mission, merchant, shop, time,
 * type and status. It inherits from PageSort.
 */
using Velbetro.Shop.Market.ExchangeData.Enums;
using Newtonsoft.Json;
using System;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class MarketMissionRecordQueryParameter : PageSort
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 任务ID
        /// </summary>
        [JsonProperty("mission_id")]
        public long MissionId { get; set; }

        /// <summary>
        /// 商户ID
        /// </summary>
        [JsonProperty("mch_id")]
        public long MchId { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        /// <summary>
        /// StartCreateTime and EndCreateTime are plain DateTime, so an unsent bound stays at
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("start_create_time")]
        public DateTime StartCreateTime { get; set; }

        [JsonProperty("end_create_time")]
        public DateTime EndCreateTime { get; set; }


        /// <summary>
        /// Of the members from here down, only Status has an initializer, set to WaitFinish (1)
        /// instead of All (0). Type has no 0 member, so leaving it out keeps an unnamed 0.
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        [JsonProperty("type")]
        public EMarketMissionDetailType Type { get; set; }

        /// <summary>
        /// 任务主记录 状态 
        /// </summary>
        [JsonProperty("status")]
        public EMarketMissionMainRecordStatus Status { get; set; } = EMarketMissionMainRecordStatus.WaitFinish;
    }
}
