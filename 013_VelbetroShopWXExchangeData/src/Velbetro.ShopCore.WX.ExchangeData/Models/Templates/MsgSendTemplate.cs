/*
 * Maps one outgoing message record and serves as the base of MsgSendResult. It shares its account,
 * user and HeadCId, BranchCId, AgencyId keys with MsgReceiveTemplate.
 */
using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Templates
{
    /// <summary>
    /// 消息推送
    /// </summary>
    [JsonObject]
    public class MsgSendTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("wechat_account_id")]
        public long WeChatAccountId { get; set; }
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
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
        [JsonProperty("nick_name")]
        public string NickName { get; set; }
        [JsonProperty("msg_type")]
        public int MsgType { get; set; }
        /// <summary>
        /// SendMode, MsgType and Status are raw ints with no enum here. TagId and TagName are kept
        /// side by side, with no check that they name the same tag.
        /// </summary>
        [JsonProperty("send_mode")]
        public int SendMode { get; set; }
        [JsonProperty("tag_id")]
        public long TagId { get; set; }
        [JsonProperty("tag_name")]
        public string TagName { get; set; }
        [JsonProperty("memo")]
        public string Memo { get; set; }
        [JsonProperty("status")]
        public int Status { get; set; }
        /// <summary>
        /// NewsId, Text and FileId are independent fields. Nothing here makes only the one matching
        /// MsgType be set, and absent ids read as 0.
        /// </summary>
        [JsonProperty("news_id")]
        public long NewsId { get; set; }
        [JsonProperty("text")]
        public string Text { get; set; }
        [JsonProperty("file_id")]
        public long FileId { get; set; }
    }
}
