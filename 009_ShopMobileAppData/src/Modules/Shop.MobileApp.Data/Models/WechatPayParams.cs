/*
 * Shapes the parameters for a WeChat payment request, with Newtonsoft.Json attributes fixing each
 * JSON key.
 */
namespace Velbetro.Shop.MobileApp.Data.Models
{
    using Newtonsoft.Json;

    [JsonObject]
    public class WechatPayParams
    {
        /// <summary>
        /// This key is the all-lower-case "appid", unlike the camel-case keys of the other
        /// properties; renaming a property leaves its JSON key unchanged.
        /// </summary>
        [JsonProperty("appid")]
        public string AppId { get; set; }

        [JsonProperty("partnerId")]
        public string PartnerId { get; set; }

        [JsonProperty("prepayId")]
        public string PrepayId { get; set; }

        [JsonProperty("package")]
        public string Package { get; set; }

        [JsonProperty("nonceStr")]
        public string NonceString { get; set; }

        /// <summary>
        /// TimeStamp is a string, so it serializes as a quoted JSON value rather than a number.
        /// </summary>
        [JsonProperty("timeStamp")]
        public string TimeStamp { get; set; }

        [JsonProperty("sign")]
        public string Sign { get; set; }
    }
}
