/*
 * Dealer record for JSON exchange that adds the head office SAP code, its name and an error
 * message to AgencyTemplate, each under a snake_case key set by JsonProperty.
 */
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class AgencyInfo : AgencyTemplate
    {
        /// <summary>
        /// 总管SAP编号
        /// </summary>
        [JsonProperty("branch_sap_code")]
        public string BranchSapCode { get; set; }

        /// <summary>
        /// 总管名称
        /// </summary>
        [JsonProperty("branch_name")]
        public string BranchName { get; set; }

        /// <summary>
        /// 错误消息
        /// </summary>
        [JsonProperty("error_msg")]
        public string ErrorMsg { get; set; }
    }
}
