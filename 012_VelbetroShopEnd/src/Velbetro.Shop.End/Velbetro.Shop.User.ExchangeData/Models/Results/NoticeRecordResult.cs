/*
 * Notice record for JSON output: NoticeRecordTemplate plus an unread flag under is_new and the
 * receiver's display name under receiver_name.
 */
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    [JsonObject]
    public class NoticeRecordResult : NoticeRecordTemplate
    {
        /// <summary>
        /// 是否未读
        /// </summary>
        [JsonProperty("is_new")]
        public bool IsNew { get; set; }
        /// <summary>
        /// 通知对象名称
        /// </summary>
        [JsonProperty("receiver_name")]
        public string ReceiverName { get; set; }
    }
}
