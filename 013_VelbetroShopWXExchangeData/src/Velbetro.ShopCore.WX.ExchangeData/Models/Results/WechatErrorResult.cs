/*
 * Maps a WeChat error reply. errcode is read into a string, so a JSON number 0 arrives as "0", and
 * checks must compare strings.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Results
{

    [JsonObject]
    public class WechatErrorResult
    {
        /// <summary>
        /// 错误码
        /// </summary>
        [JsonProperty("errcode")]
        public string ErrorCode
        { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        [JsonProperty("errmsg")]
        public string ErrorMsg
        { get; set; }
    }
}
