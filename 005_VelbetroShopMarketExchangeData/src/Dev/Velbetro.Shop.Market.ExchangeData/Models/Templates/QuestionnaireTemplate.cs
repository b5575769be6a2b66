using Newtonsoft.Json;
using System;
using Velbetro.Shop.Market.ExchangeData.Enums;

namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 市场问卷
    /// </summary>
    [JsonObject]
    public class QuestionnaireTemplate
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 订单管理员Id
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 序列
        /// </summary>
        [JsonProperty("serial")]
        public string Serial { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        [JsonProperty("version")]
        public string Version { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty("status")]
        public EQuestionnaireStatus Status { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("remark")]
        public string Remark{ get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        [JsonProperty("is_del")]
        public bool IsDel { get; set; }


    }
}
