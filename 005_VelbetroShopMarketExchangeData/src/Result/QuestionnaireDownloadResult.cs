/*
 * Groups the five questionnaire lists a download returns: questionnaires, their problems, problem
 * options, fill records and filled options.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    /// <summary>
    /// Property initializers create every list empty, so each new instance starts with five
    /// non-null lists. With no JsonProperty attributes, keys follow the C# property names.
    /// </summary>
    public class QuestionnaireDownloadResult
    {
        /// <summary>
        /// 调研表
        /// </summary>
        public List<QuestionnaireResult> Questionnaires { get; set; } = new List<QuestionnaireResult>();

        /// <summary>
        /// 调研问题
        /// </summary>
        public List<QuestionnaireProblemResult> QuestionnaireProblems { get; set; } = new List<QuestionnaireProblemResult>();

        /// <summary>
        /// 问题选项
        /// </summary>
        public List<QuestionnaireOptionResult> QuestionnaireOptions { get; set; } = new List<QuestionnaireOptionResult>();

        /// <summary>
        /// 填报记录
        /// </summary>
        public List<QuestionnaireFillRecordResult> FillRecords { get; set; } = new List<QuestionnaireFillRecordResult>();

        /// <summary>
        /// 填报选项
        /// </summary>
        public List<QuestionnaireFillOptionResult> FillOptions { get; set; } = new List<QuestionnaireFillOptionResult>();
    }
}
