using Newtonsoft.Json;

namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 问卷填写选项表
    /// </summary>
    [JsonObject]
    public class QuestionnaireFillOptionTemplate
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 问卷填写记录Id
        /// </summary>
        [JsonProperty("questionnaire_fill_record_id")]
        public long QuestionnaireFillRecordId { get; set; }

        /// <summary>
        /// 外键-问卷表Id(市场问卷)
        /// </summary>
        [JsonProperty("questionnaire_id")]
        public long QuestionnaireId { get; set; }

        /// <summary>
        /// 问卷问题Id
        /// </summary>
        [JsonProperty("problem_id")]
        public long ProblemId { get; set; }

        /// <summary>
        /// 选中的选项Id
        /// </summary>
        [JsonProperty("option_id")]
        public long OptionId { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [JsonProperty("content")]
        public string Content { get; set; }


    }
}
