/*
 * Maps one detail row of an auto-response, linked to it by AutoResponseId.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Templates
{
    [JsonObject]
    public class MsgAutoResponseDetailTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("auto_response_id")]
        public long AutoResponseId { get; set; }
        /// <summary>
        /// FileId and NewsId read as 0 when their keys are absent.
        /// </summary>
        [JsonProperty("file_id")]
        public long FileId { get; set; }
        [JsonProperty("news_id")]
        public long NewsId { get; set; }
        [JsonProperty("msg_type")]
        public int MsgType { get; set; }
        [JsonProperty("text")]
        public string Text { get; set; }
        /// <summary>
        /// An int rather than a bool, so JSON supplies a number here, and callers decide what
        /// nonzero means.
        /// </summary>
        [JsonProperty("is_default")]
        public int IsDefault { get; set; }
    }
}
