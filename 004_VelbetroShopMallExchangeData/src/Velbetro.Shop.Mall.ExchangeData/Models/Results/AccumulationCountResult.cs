/*
 * Holds four integer counts, for underway, waiting, finished and unfinished, each bound to a
 * snake_case key by Newtonsoft.Json. Any key missing from the input leaves its count at zero.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class AccumulationCountResult
    {
        [JsonProperty("underway_count")]
        public int UnderwayCount { get; set; }
        [JsonProperty("wait_count")]
        public int WaitCount { get; set; }
        [JsonProperty("finish_count")]
        public int FinishCount { get; set; }
        [JsonProperty("un_finish_count")]
        public int UnFinishCount { get; set; }



    }

}
