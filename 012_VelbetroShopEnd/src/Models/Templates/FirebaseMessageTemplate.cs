using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// 消息表
    /// </summary>
    [JsonObject]
    public class FirebaseMessageTemplate
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 代理Id
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        /// <summary>
        /// 接收消息的用户Id
        /// </summary>
        [JsonProperty("to_user_id")]
        public long ToUserId { get; set; }

        /// <summary>
        /// 用户对应app是否是Buyer的
        /// </summary>
        [JsonProperty("buyer_app")]
        public bool BuyerApp { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// 消息类型  消息内容的类型，是文本、图片，还是卡片等等。
        /// </summary>
        [JsonProperty("type_message")]
        public int  Type { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreatedTime { get; set; }
    }
}
