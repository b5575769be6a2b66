/*
 * Exposes the mission detail template as a request type without adding fields.
 * MarketMissionParameter.Details holds a list of it.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class MarketMissionDetailParameter : MarketMissionDetailTemplate
    {
     
    }
}
