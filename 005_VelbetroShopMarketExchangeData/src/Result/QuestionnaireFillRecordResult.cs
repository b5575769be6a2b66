using Newtonsoft.Json;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    /// <summary>
    /// 调研记录
    /// </summary>
    public class QuestionnaireFillRecordResult : QuestionnaireFillRecordTemplate
    {
        /// <summary>
        /// 调研表标题
        /// </summary>
        [JsonProperty("questionnaire_title")]
        public string QuestionnaireTitle { get; set; }

        /// <summary>
        /// 调研表版本号
        /// </summary>
        [JsonProperty("questionnaire_version")]
        public string QuestionnaireVersion { get; set; }

        /// <summary>
        /// 门店总部名称
        /// </summary>
        [JsonProperty("mch_name")]
        public string MchName { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        [JsonProperty("shop_name")]
        public string ShopName { get; set; }
    }
}
