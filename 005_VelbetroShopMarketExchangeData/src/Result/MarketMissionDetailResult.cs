/*
 * Mission detail result that adds a question_name on top of the template's fields.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class MarketMissionDetailResult : MarketMissionDetailTemplate
    {
        [JsonProperty("question_name")]
        public string QuestionName { get; set; }
    }
}
