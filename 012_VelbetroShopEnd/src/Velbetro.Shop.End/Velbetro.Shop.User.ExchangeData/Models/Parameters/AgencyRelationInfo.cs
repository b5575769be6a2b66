/*
 * Dealer relation record exchanged as JSON that extends AgencyRelationTemplate with a code and
 * name pair for each of four levels: branch company, business division, dealer company and signing
 * party. Each property maps to a snake_case key through JsonProperty, so renaming a C# property
 * leaves the wire format unchanged, while editing a key string changes it. ErrorMsg travels in the
 * same object as the data, so one record can carry its own error text.
 */
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// [JsonObject] uses Newtonsoft's default member serialization, so every public property is
    /// written, with the JsonProperty names where they are given.
    /// </summary>
    [JsonObject]
    public class AgencyRelationInfo : AgencyRelationTemplate
    {
        /// <summary>
        /// 总管SAP编号
        /// </summary>
        [JsonProperty("branch_company_code")]
        public string BranchCompanyCode { get; set; }

        /// <summary>
        /// 总管名称
        /// </summary>
        [JsonProperty("branch_company_name")]
        public string BranchCompanyName { get; set; }

        /// <summary>
        /// 事业部SAP编号
        /// </summary>
        [JsonProperty("business_division_code")]
        public string BusinessDivisionCode { get; set; }

        /// <summary>
        /// 事业部名称
        /// </summary>
        [JsonProperty("business_division_name")]
        public string BusinessDivisionName { get; set; }

        /// <summary>
        /// 经销商SAP编号
        /// </summary>
        [JsonProperty("agency_company_code")]
        public string AgencyCompanyCode { get; set; }

        /// <summary>
        /// 经销商名称
        /// </summary>
        [JsonProperty("agency_company_name")]
        public string AgencyCompanyName { get; set; }

        /// <summary>
        /// 签约方SAP编号
        /// </summary>
        [JsonProperty("sign_agency_code")]
        public string SignAgencyCode { get; set; }

        /// <summary>
        /// 签约方名称
        /// </summary>
        [JsonProperty("sign_agency_name")]
        public string SignAgencyName { get; set; }

        /// <summary>
        /// 错误消息
        /// </summary>
        [JsonProperty("error_msg")]
        public string ErrorMsg { get; set; }
    }
}
