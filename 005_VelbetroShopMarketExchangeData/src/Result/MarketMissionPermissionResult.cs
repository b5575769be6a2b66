/*
 * Adds shop, mission and MchName strings to the inherited permission template, which Json.NET
 * reads and writes under the snake_case keys below.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class MarketMissionPermissionResult : MarketMissionPermissionTemplate
    {
        [JsonProperty("shop_name")]
        public string ShopName { get; set; }

        [JsonProperty("mission_name")]
        public string MissionName { get; set; }

        [JsonProperty("mch_name")]
        public string MchName { get; set; }
    }
}
