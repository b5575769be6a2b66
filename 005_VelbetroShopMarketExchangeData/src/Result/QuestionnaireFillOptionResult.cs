using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Velbetro.Shop.Market.ExchangeData.Enums;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    /// <summary>
    /// 填报问题选项
    /// </summary>
    public class QuestionnaireFillOptionResult : QuestionnaireFillOptionTemplate
    {
        /// <summary>
        /// 问题选项类型
        /// </summary>
        [JsonProperty("option_type")]
        public EQuestionnaireOptionType OptionType { get; set; }

        /// <summary>
        /// 图片列表
        /// </summary>
        [JsonProperty("img_tuples")]
        public List<Tuple<long, string, string>> ImgTuples { get; set; }
    }
}
