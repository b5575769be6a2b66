using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 通知记录返回数据
    /// </summary>
    [JsonObject]
    public class NoticeLogResult : NoticeLogTemplate
    {
        /// <summary>
        /// 通知标题
        /// </summary>
        [JsonProperty("notice_title")]
        public string NoticeTitle { get; set; }
        /// <summary>
        /// 顾客名称
        /// </summary>
        [JsonProperty("customer_name")]
        public string CustomerName { get; set; }
        /// <summary>
        /// 头像URL
        /// </summary>
        [JsonProperty("avatar_url")]
        public string AvatarUrl { get; set; }
    }
}
