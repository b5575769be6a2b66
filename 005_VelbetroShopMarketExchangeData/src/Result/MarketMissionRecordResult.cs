/*
 * Mission record result joining the record template with mission fields (name, warn days, expiry
 * date and type), mch and shop names, and the record's detail rows.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Market.ExchangeData.Enums;
using Velbetro.Shop.Market.ExchangeData.Models.Parameters;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class MarketMissionRecordResult : MarketMissionRecordTemplate
    {
        [JsonProperty("mission_name")]
        public string MissionName { get; set; }

        [JsonProperty("warn_days")]
        public int WarnDays { get; set; }

        /// <summary>
        /// ExpiryDate is non-nullable, so an omitted expiry_date binds DateTime.MinValue.
        /// </summary>
        [JsonProperty("expiry_date")]
        public System.DateTime ExpiryDate { get; set; }

        [JsonProperty("mission_type")]
        public EMarketMissionType MissionType { get; set; }

        [JsonProperty("mch_name")]
        public string MchName { get; set; }

        [JsonProperty("shop_name")]
        public string ShopName { get; set; }

        [JsonProperty("details")]
        public System.Collections.Generic.List<MarketMissionDetailRecordResult> Details { get; set; }

        /// <summary>
        /// Details starts as an empty list. A record without detail rows therefore serializes with
        /// an empty array, and callers can add to it directly.
        /// </summary>
        public MarketMissionRecordResult()
        {
            Details = new System.Collections.Generic.List<MarketMissionDetailRecordResult>();
        }
    }
}
