/*
 * Maps a user's snake_case JSON fields onto properties through Newtonsoft.Json's JsonProperty
 * names.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Velbetro.Shop.WX.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class WechatUserQuery
    {
        [JsonProperty("city")]
        public string City { set; get; }

        [JsonProperty("country")]
        public string Country { set; get; }

        [JsonProperty("headimgurl")]
        public string HeadimgUrl { set; get; }

        [JsonProperty("language")]
        public string Language { set; get; }

        [JsonProperty("nickname")]
        public string NickName { set; get; }

        [JsonProperty("openid")]
        public string OpenId { set; get; }

        [JsonProperty("province")]
        public string Province { set; get; }

        [JsonProperty("remark")]
        public string Remark { set; get; }

        /// <summary>
        /// Kept as a raw int; its 0, 1 and 2 line up with the WxUserSex values if a caller casts
        /// it.
        /// </summary>
        [JsonProperty("sex")]
        public int Sex { set; get; }

        [JsonProperty("subscribe")]
        public int SubScribe { set; get; }

        /// <summary>
        /// Newtonsoft must be able to read the incoming value as a DateTime here, or
        /// deserialization fails.
        /// </summary>
        [JsonProperty("subscribe_time")]
        public DateTime SubscribeTime { set; get; }

        /// <summary>
        /// Stays null when tagid_list is missing from the JSON, since nothing here creates the
        /// list.
        /// </summary>
        [JsonProperty("tagid_list")]
        public List<long> TagIdList { set; get; }

        [JsonProperty("unionid")]
        public string UnionId { get; set; }
    }
}
