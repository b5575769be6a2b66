/*
 * Extends the mission record template with a list of detail record parameters, serialized under
 * the JSON name "details".
 */
using Velbetro.Shop.Market.ExchangeData.Models.Templates;
using Newtonsoft.Json;
using System.Collections.Generic;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class MarketMissionRecordParameter : MarketMissionRecordTemplate
    {
        [JsonProperty("details")]
        public List<MarketMissionDetailRecordParameter> Details { get; set; }
    }
}
