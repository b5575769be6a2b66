/*
 * Maps the WeChat OAuth access token reply field by field, and absent keys leave null strings.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Results
{
    [JsonObject]
    public class WechatGetAccessTokenResult
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }
        /// <summary>
        /// The raw count from the reply. Nothing here turns it into an expiry time, so the caller
        /// must anchor it to when the token was fetched.
        /// </summary>
        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }
        [JsonProperty("refresh_token")]
        public string RefreshToken { get; set; }
        [JsonProperty("openid")]
        public string Openid { get; set; }
        [JsonProperty("scope")]
        public string Scope { get; set; }
        [JsonProperty("unionid")]
        public string Unionid { get; set; }
    }
}
