using System;
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// 客户签署协议记录
    /// </summary>
    [JsonObject]
    public class CustomerSignProtocolRecordTemplate
    {
        /// <summary>
        /// 序号
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 协议类型
        /// </summary>
        [JsonProperty("protocol_type")]
        public ECustomerProtocolType ProtocolType { get; set; }

        /// <summary>
        /// 关联ID
        /// </summary>
        [JsonProperty("relation_id")]
        public long RelationId { get; set; }

        /// <summary>
        /// 图片ID
        /// </summary>
        [JsonProperty("picture_id")]
        public long PictureId { get; set; }

        /// <summary>
        /// 签署时间
        /// </summary>
        [JsonProperty("sign_time")]
        public DateTime SignTime { get; set; }
    }
}
