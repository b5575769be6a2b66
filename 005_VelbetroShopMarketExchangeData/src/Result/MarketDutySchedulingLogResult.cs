/*
 * Read model for one duty scheduling change log row, with snake_case keys.
 */
using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class MarketDutySchedulingLogResult
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }

        [JsonProperty("sv_id")]
        public long SvId { get; set; }

        /// <summary>
        /// OriginColumn, OriginContent and NewContent are all plain strings, so values of any type
        /// are held here in text form.
        /// </summary>
        [JsonProperty("origin_column")]
        public string OriginColumn { get; set; }

        [JsonProperty("origin_content")]
        public string OriginContent { get; set; }

        [JsonProperty("new_content")]
        public string NewContent { get; set; }

        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
    }
}
