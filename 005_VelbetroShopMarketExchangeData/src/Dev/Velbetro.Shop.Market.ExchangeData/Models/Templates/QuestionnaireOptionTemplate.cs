using Newtonsoft.Json;
using System;
using Velbetro.Shop.Market.ExchangeData.Enums;

namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 问卷选项表
    /// </summary>
    [JsonObject]
    public class QuestionnaireOptionTemplate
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
        /// 问题Id
        /// </summary>
        [JsonProperty("problem_id")]
        public long ProblemId { get; set; }

        /// <summary>
        /// 选项/题目名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        [JsonProperty("type")]
        public EQuestionnaireOptionType Type { get; set; }

        /// <summary>
        /// 非空
        /// </summary>
        [JsonProperty("not_null")]
        public bool NotNull { get; set; }

        /// <summary>
        /// 字符数-特定题型使用
        /// </summary>
        [JsonProperty("count")]
        public int Count { get; set; }

        /// <summary>
        /// 有效范围-特定题型使用：如10-20 
        /// </summary>
        [JsonProperty("valid_range")]
        public string ValidRange { get; set; }


    }
}
