using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 记录实体
    /// </summary>
    [JsonObject]
    public class NoticeRecordInfo : NoticeRecordTemplate
    {
        /// <summary>
        /// 微信通知
        /// </summary>
        [JsonProperty("wechat_msg")]
        public string WechatMsg { get; set; }
    }
}
