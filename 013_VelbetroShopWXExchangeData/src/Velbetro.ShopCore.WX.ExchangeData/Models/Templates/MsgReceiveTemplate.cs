/*
 * Maps one received message with its WeChat account, sending user, the HeadCId, BranchCId and
 * AgencyId ids, and payload fields.
 */
using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Templates
{
    /// <summary>
    /// 消息接收
    /// </summary>
    [JsonObject]
    public class MsgReceiveTemplate
    {
        /// <summary>
        /// Id is this record's own key, while MsgId is a separate long from msg_id, and neither is
        /// derived from the other.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("wechat_account_id")]
        public long WeChatAccountId { get; set; }
        [JsonProperty("msg_id")]
        public long MsgId { get; set; }
        [JsonProperty("wx_user_id")]
        public long WXUserId { get; set; }
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        [JsonProperty("to")]
        public string To { get; set; }
        [JsonProperty("from")]
        public string From { get; set; }
        /// <summary>
        /// Non-nullable, so a JSON null here fails in Newtonsoft, and a missing key gives
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
        [JsonProperty("nick_name")]
        public string NickName { get; set; }
        /// <summary>
        /// ReceiveType and MsgType are raw ints. No code here ties MsgType to which of Text,
        /// PicUrl, MediaId or FileName is filled.
        /// </summary>
        [JsonProperty("receive_type")]
        public int ReceiveType { get; set; }
        [JsonProperty("msg_type")]
        public int MsgType { get; set; }
        [JsonProperty("text")]
        public string Text { get; set; }
        [JsonProperty("pic_url")]
        public string PicUrl { get; set; }
        [JsonProperty("media_id")]
        public string MediaId { get; set; }
        [JsonProperty("file_name")]
        public string FileName { get; set; }
    }
}
