/*
 * Pairs one WeChat user with that user's per-account detail rows.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Results
{
    [JsonObject]
    public class WxUserDetailInfoResult
    {
        [JsonProperty("wx_user")]
        public WxUserResult WxUser { get; set; }
        [JsonProperty("wx_user_details")]
        public List<WxUserDetailResult> WxUserDetails { get; set; }

        /// <summary>
        /// The list is created here, so an absent wx_user_details key yields an empty list. WxUser
        /// stays null until set.
        /// </summary>
        public WxUserDetailInfoResult()
        {
            WxUserDetails = new List<WxUserDetailResult>();
        }
    }
}
