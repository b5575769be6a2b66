/*
 * Maps an auto-response rule for a WeChat account.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Templates
{
    /// <summary>
    /// 消息回复
    /// </summary>
    [JsonObject]
    public class MsgAutoResponseTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// Named WeChatAccountId here but WechatAccountId in other models. Both use the JSON key
        /// wechat_account_id, so mapping between them must go by key.
        /// </summary>
        [JsonProperty("wechat_account_id")]
        public long WeChatAccountId { get; set; }
        [JsonProperty("type")]
        public int Type { get; set; }
        /// <summary>
        /// A single string, which nothing in this class splits into separate keywords.
        /// </summary>
        [JsonProperty("keywords")]
        public string Keywords { get; set; }
        [JsonProperty("memo")]
        public string Memo { get; set; }
        [JsonProperty("response_mode")]
        public int ResponseMode { get; set; }
    }
}
