/*
 * Maps a WeChat menu header for one account.
 */
using System;
using Newtonsoft.Json;
using Velbetro.Shop.WX.ExchangeData.Enums;

namespace Velbetro.Shop.WX.ExchangeData.Models.Templates
{
    [JsonObject]
    public class MenuTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("wechat_account_id")]
        public long WechatAccountId { get; set; }
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        /// <summary>
        /// A string kept alongside the numeric Id. The keys menuid and id are separate, and neither
        /// is derived from the other.
        /// </summary>
        [JsonProperty("menuid")]
        public string Menuid { get; set; }
        [JsonProperty("publish_time")]
        public DateTime PublishTime { get; set; }
        [JsonProperty("type")]
        public EMenuType Type { get; set; }
    }
}
