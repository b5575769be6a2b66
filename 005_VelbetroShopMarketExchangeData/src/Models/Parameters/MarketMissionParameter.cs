/*
 * Mission request model on top of the template, carrying nested detail parameters and the
 * permitted mch and shop ids.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class MarketMissionParameter : MarketMissionTemplate
    {
        [JsonProperty("details")]
        public List<MarketMissionDetailParameter> Details { get; set; }

        /// <summary>
        /// Both permission fields travel as single strings rather than lists. Any separator format
        /// is set by the code that builds and parses them.
        /// </summary>
        [JsonProperty("permission_mch_ids")]
        public string PermissionMchIds { get; set; }

        [JsonProperty("permission_shop_ids")]
        public string PermissionShopIds { get; set; }
    }
}
