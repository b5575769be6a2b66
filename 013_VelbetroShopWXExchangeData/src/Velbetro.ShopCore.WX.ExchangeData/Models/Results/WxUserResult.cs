/*
 * Maps a WeChat user's profile, the object WxUserDetailInfoResult carries under wx_user.
 */
using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Results
{
    [JsonObject]
    public class WxUserResult
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("uid")]
        public string Uid { get; set; }
        [JsonProperty("nickname")]
        public string Nickname { get; set; }
        /// <summary>
        /// A raw int with no enum here, so any value passes through.
        /// </summary>
        [JsonProperty("sex")]
        public int Sex { get; set; }
        [JsonProperty("country")]
        public string Country { get; set; }
        [JsonProperty("province")]
        public string Province { get; set; }
        [JsonProperty("city")]
        public string City { get; set; }
        /// <summary>
        /// The C# name HeadImgUrl differs from the JSON key head_image_url, so hand-built JSON must
        /// use the key.
        /// </summary>
        [JsonProperty("head_image_url")]
        public string HeadImgUrl { get; set; }
        [JsonProperty("language")]
        public string Language { get; set; }
        [JsonProperty("created")]
        public DateTime Created { get; set; }
    }
}
