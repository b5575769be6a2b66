using Newtonsoft.Json;
using System;
using Velbetro.Shop.Base.Enums;

namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 问卷填写记录表
    /// </summary>
    [JsonObject]
    public class QuestionnaireFillRecordTemplate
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
        /// 市场任务详情记录Id
        /// </summary>
        [JsonProperty("mission_detail_record_id")]
        public long MissionDetailRecordId { get; set; }

        /// <summary>
        /// 问卷Id
        /// </summary>
        [JsonProperty("questionnaire_id")]
        public long QuestionnaireId { get; set; }

        /// <summary>
        /// 市场Id-冗余字段
        /// </summary>
        [JsonProperty("mch_id")]
        public long MchId { get; set; }

        /// <summary>
        /// 商超Id-冗余字段
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        /// <summary>
        /// 填写时间
        /// </summary>
        [JsonProperty("time")]
        public DateTime Time { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty("data_status")]
        public EDataStatus DataStatus { get; set; }


    }
}
