/*
 * Bundles an accumulation and its finish analysis into one JSON object under the keys accumulation
 * and analysis.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class AccumulationWithAnalysisResult
    {
        [JsonProperty("accumulation")]
        public AccumulationResult Accumulation { get; set; }

        [JsonProperty("analysis")]
        public AccumulationFinishAnalysisResult Analysis { get; set; }
    }
}
