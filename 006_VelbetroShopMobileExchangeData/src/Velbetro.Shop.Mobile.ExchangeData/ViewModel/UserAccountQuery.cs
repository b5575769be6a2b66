/*
 * An account request with camelCase JSON keys. VerifyCode is an int, so a code such as "0123"
 * becomes 123. VerifyNewVersion defaults to false when omitted.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mobile.ExchangeData.User
{
    [JsonObject]
    public class UserAccountQuery
    {
        [JsonProperty("userName")]
        public string Username { get; set; }
        
        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("verifyCode")]
        public int VerifyCode { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("verifyNewVersion")]
        public bool VerifyNewVersion { get; set; }
    }
}
