/*
 * Full customer view built on CustomerBaseResult that adds int credit figures, image ID strings,
 * audit failure text, branch and dealer names and role data, each under a snake_case JSON key.
 * Imgs and BusinessLicenseImgs keep their IDs as one string, so splitting them is left to whoever
 * reads them. Roles and RoleText start as empty strings, so a new instance serializes them as ""
 * rather than null. AgencyName here hides the inherited CustomerBaseResult.AgencyName, and which
 * of the two is read depends on the static type of the reference.
 */
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    [JsonObject]
    public class CustomerResult : CustomerBaseResult
    {
        /// <summary>
        /// 可用授信.
        /// </summary>
        [JsonProperty("available_credits")]
        public int AvailableCredits { get; set; }
        /// <summary>
        /// 历史授信总和.
        /// </summary>
        [JsonProperty("history_credits")]
        public int HistoryCredits { get; set; }
        /// <summary>
        /// 照片：门面、支付码、现场等照片拼接的id串 1,2,3.
        /// </summary>
        [JsonProperty("imgs")]
        public string Imgs { get; set; }
        /// <summary>
        /// 营业执照照片.
        /// </summary>
        [JsonProperty("business_license_imgs")]
        public string BusinessLicenseImgs { get; set; }
        /// <summary>
        /// 审核失败原因.
        /// </summary>
        [JsonProperty("audit_fail_reason")]
        public string AuditFailReason { get; set; }
        /// <summary>
        /// 总管分公司名称.
        /// </summary>
        [JsonProperty("branch_c_name")]
        public string BranchCName { get; set; }
        /// <summary>
        /// 经销商名称.
        /// </summary>
        [JsonProperty("agency_name")]
        public string AgencyName { get; set; }
        /// <summary>
        /// 顾客角色，1普通顾客，2员工，4送货点管理员
        /// </summary>
        [JsonProperty("roles")]
        public string Roles { get; set; } = "";
        /// <summary>
        /// 角色
        /// </summary>
        [JsonProperty("role_text")]
        public string RoleText { get; set; } = "";
        /// <summary>
        /// 是否是送货点管理员
        /// </summary>
        [JsonProperty("is_delivery_shop_manager")]
        public bool IsDeliveryShopManager { get; set; }
    }
}
