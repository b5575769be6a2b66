/*
 * Maps one WeChat user's link to a single account, with counters and contact timestamps.
 */
using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Results
{
    [JsonObject]
    public class WxUserDetailResult
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("open_id")]
        public string OpenId { get; set; }
        [JsonProperty("wxuser_id")]
        public long WxUserId { get; set; }
        [JsonProperty("wechat_account_id")]
        public long WechatAccountId { get; set; }
        [JsonProperty("wechat_account_name")]
        public string WechatAccountName { get; set; }
        [JsonProperty("status")]
        public int Status { get; set; }
        [JsonProperty("memo")]
        public string Memo { get; set; }
        [JsonProperty("receive_news_count")]
        public int ReceiveNewsCount { get; set; }
        /// <summary>
        /// All timestamps here are non-nullable, so a JSON null fails deserialization in
        /// Newtonsoft, and a missing key leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty("latest_receive_news_datetime")]
        public DateTime LatestReceiveNewsDatetime { get; set; }
        [JsonProperty("latest_contact_datetime")]
        public DateTime LatestContactDatetime { get; set; }
        [JsonProperty("subscribe_time")]
        public DateTime SubscribeTime { get; set; }
        [JsonProperty("unsubscribe_time")]
        public DateTime UnSubscribeTime { get; set; }
        [JsonProperty("created")]
        public DateTime Created { get; set; }
        /// <summary>
        /// Recomputed from DateTime.Now on every read and never serialized. It is true when the
        /// last contact is at most 48 hours old, with ticks compared regardless of DateTimeKind.
        /// With Now at 10:00, a contact at 11:00 two days earlier (47 hours) counts, while 09:00
        /// (49 hours) does not. MinValue always gives false.
        /// </summary>
        [JsonIgnore]
        public bool IsLatestContact => LatestContactDatetime >= DateTime.Now.AddHours(-48);
    }
}
