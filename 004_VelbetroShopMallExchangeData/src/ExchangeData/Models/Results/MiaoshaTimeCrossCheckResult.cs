/*
 * Carries a name with a start and end DateTime; the class does not require the start to come
 * before the end.
 */
using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class MiaoshaTimeCrossCheckResult 
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "start_datetime")]
        public DateTime StartDatetime { get; set; }

        [JsonProperty(PropertyName = "end_datetime")]
        public DateTime EndDatetime { get; set; }
    }
}
