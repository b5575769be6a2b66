using Newtonsoft.Json;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    /// <summary>
    /// 事件活动
    /// </summary>
    [JsonObject]
    public class FeedEventResult
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 事件简述
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [JsonProperty("start")]
        public string Start { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [JsonProperty("end")]
        public string End { get; set; }

    }
}
