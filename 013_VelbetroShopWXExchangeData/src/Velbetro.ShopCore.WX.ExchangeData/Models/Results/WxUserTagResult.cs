/*
 * Maps a user tag of one WeChat account, keeping its own Id and the WechatTagId as separate
 * numbers.
 */
using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Results
{
    [JsonObject]
    public class WxUserTagResult
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("wechat_account_id")]
        public long WechatAccountId { get; set; }
        [JsonProperty("wechat_tag_id")]
        public long WechatTagId { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// Stored as delivered, and nothing here recounts it.
        /// </summary>
        [JsonProperty("headcount")]
        public int Headcount { get; set; }
        [JsonProperty("memo")]
        public string Memo { get; set; }
        [JsonProperty("created")]
        public DateTime Created { get; set; }
        /// <summary>
        /// Only carried as a flag, and no member here filters on it.
        /// </summary>
        [JsonProperty("is_del")]
        public bool IsDel { get; set; }
    }
}
