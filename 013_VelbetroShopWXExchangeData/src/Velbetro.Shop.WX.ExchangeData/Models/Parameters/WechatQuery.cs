using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Parameters
{
    /// <summary>
    /// A WeChat login of the app: the official account and the code WeChat gave the app.
    /// </summary>
    [JsonObject]
    public class WechatQuery
    {
        [JsonProperty("account_id")]
        public string AccountId { set; get; }

        [JsonProperty("code")]
        public string Code { set; get; }

        [JsonProperty("app_id")]
        public string AppId { set; get; }

        [JsonProperty("app_secret")]
        public string AppSecret { set; get; }
    }
}
