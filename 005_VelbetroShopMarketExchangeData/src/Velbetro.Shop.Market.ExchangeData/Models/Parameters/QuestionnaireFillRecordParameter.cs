using Velbetro.Shop.Market.ExchangeData.Models.Templates;
using System.Collections.Generic;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 问卷填写记录
    /// </summary>
    public class QuestionnaireFillRecordParameter : QuestionnaireFillRecordTemplate
    {
        /// <summary>
        /// 问卷选项
        /// </summary>
        public List<QuestionnaireFillOptionParameter> FillOptions { get; set; }
    }
}
