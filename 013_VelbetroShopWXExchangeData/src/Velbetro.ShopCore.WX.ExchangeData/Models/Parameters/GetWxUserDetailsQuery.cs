/*
 * Request naming a WeChat account and user uids. The constructor creates both lists, so a new
 * query starts with empty lists. WxUserIds has no JsonProperty, so Newtonsoft writes it under its
 * C# name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class GetWxUserDetailsQuery
    {
        [JsonProperty("wechat_account_id")]
        public long WechatAccountId { get; set; }
        [JsonProperty("uids")]
        public List<string> Uids { get; set; }

        public List<long> WxUserIds { get; set; }

        public GetWxUserDetailsQuery()
        {
            Uids = new List<string>();
            WxUserIds = new List<long>();
        }
    }
}
