using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// 平台、代理公告配置模板
    /// </summary>
    [JsonObject]
    public class NoticeTemplateTemplate
    {
        /// <summary>
        /// 序号
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 总部客户ID
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }

        /// <summary>
        /// 发通知类型
        /// </summary>
        [JsonProperty("type")]
        public ENoticeType Type { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 公告内容
        /// </summary>
        [JsonProperty("content")]
        public string Content { get; set; }

        /// <summary>
        /// 是否发送消息
        /// </summary>
        [JsonProperty("send_msg")]
        public bool SendMsg { get; set; }
    }
}
