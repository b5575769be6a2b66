/*
 * Detail record result that adds the question_id of the record on top of the template.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class MarketMissionDetailRecordResult : MarketMissionDetailRecordTemplate
    {
        [JsonProperty("question_id")]
        public long QuestionId { get; set; }
    }
}
