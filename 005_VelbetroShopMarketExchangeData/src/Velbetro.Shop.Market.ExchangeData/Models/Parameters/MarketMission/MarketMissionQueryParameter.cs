/*
 * Carries the JSON-bound filter for querying missions and inherits from PageSort.
 */
using Velbetro.Shop.Market.ExchangeData.Enums;
using Newtonsoft.Json;
using System;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters.MarketMission
{
    [JsonObject]
    public class MarketMissionQueryParameter : PageSort
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }


        /// <summary>
        /// EMarketMissionType has no 0 member, so an omitted type leaves an unnamed 0.
        /// </summary>
        [JsonProperty("type")]
        public EMarketMissionType Type { get; set; }

        [JsonProperty("start_create_time")]
        public DateTime StartCreateTime { get; set; }

        [JsonProperty("end_create_time")]
        public DateTime EndCreateTime { get; set; }

        [JsonProperty("is_del")]
        public bool IsDel { get; set; }


        /// <summary>
        /// Starts at Unpublished (1), not All (0). A parameter whose status is never set or sent
        /// still carries Unpublished.
        /// </summary>
        [JsonProperty("status")]
        public EMarketMissionStatus Status { get; set; } = EMarketMissionStatus.Unpublished;
    }
}
