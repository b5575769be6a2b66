using Newtonsoft.Json;
using System;
using Velbetro.Shop.Market.ExchangeData.Enums;

namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 问卷问题表
    /// </summary>
    [JsonObject]
    public class QuestionnaireProblemTemplate
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 外键-问卷表Id(市场问卷)
        /// </summary>
        [JsonProperty("questionnaire_id")]
        public long QuestionnaireId { get; set; }

        /// <summary>
        /// 题目名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        [JsonProperty("type")]
        public EQuestionnaireProblemType Type { get; set; }

        /// <summary>
        /// 非空
        /// </summary>
        [JsonProperty("not_null")]
        public bool NotNull { get; set; }


    }
}
