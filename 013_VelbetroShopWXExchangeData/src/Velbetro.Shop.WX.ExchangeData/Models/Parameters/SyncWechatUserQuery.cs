/*
 * Adds the wechat_account_id JSON field to the user fields of WechatUserQuery.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class SyncWechatUserQuery : WechatUserQuery
    {
        [JsonProperty("wechat_account_id")]
        public long WechatAccountId { get; set; }
    }
}
