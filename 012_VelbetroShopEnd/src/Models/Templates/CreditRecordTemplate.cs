using System;
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// A credit (points) change record: points awarded or spent, when and why.
    /// </summary>
    [JsonObject]
    public class CreditRecordTemplate
    {
        [JsonProperty("type")]
        public ECreditType Type { get; set; }

        /// <summary>
        /// The points awarded or spent.
        /// </summary>
        [JsonProperty("credit")]
        public int Credit { get; set; }

        [JsonProperty("memo")]
        public string Memo { get; set; }

        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
    }
}
