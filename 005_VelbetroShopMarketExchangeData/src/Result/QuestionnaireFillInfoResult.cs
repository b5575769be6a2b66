/*
 * Joins one questionnaire, including its problems, with the options of a fill. Neither property is
 * initialized, so both are null until assigned.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    public class QuestionnaireFillInfoResult
    {
        /// <summary>
        /// 调研表信息
        /// </summary>
        public QuestionnaireInfoResult QuestionnaireInfo { get; set; }

        /// <summary>
        /// 填报问题选项列表
        /// </summary>
        public List<QuestionnaireFillOptionResult> FillOptions { get; set; }
    }
}
