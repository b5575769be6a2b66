/*
 * Evaluation input that extends EvaluationTemplate with comma-separated complaint item codes and
 * an agency switch flag.
 */
using Newtonsoft.Json;
using ValleLia;
using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class EvaluationInfo: EvaluationTemplate
    {
        /// <summary>
		/// 投诉项目 ,,
		/// 使用,分割
		/// 对应枚举类 EComplaintItem
		/// </summary>
		[JsonProperty("complain_items")]
        public string ComplainItems { get; set; }
        /// <summary>
        /// It has no JsonProperty attribute, so Json.NET writes it as IsSwitchAgency.
        /// </summary>
        public bool IsSwitchAgency { get; set; }
    }
}
