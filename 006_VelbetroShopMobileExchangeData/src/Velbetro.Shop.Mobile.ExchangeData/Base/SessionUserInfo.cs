/*
 * Holds the identity of the session user: company, branch, agency and channel ids, a role, a
 * managing company, a delivery shop, their history counterparts and an agency-switch flag, all
 * under snake_case JSON keys. VisitorUserInfo repeats five of those fields without JSON attributes
 * and is the base of three query types.
 */
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.Mobile.ExchangeData
{
    [JsonObject]
    public class SessionUserInfo
    {
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }

        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }

        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }

        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }

        /// <summary>
        /// With default Newtonsoft settings the role is written as its numeric enum value, not its
        /// name.
        /// </summary>
        [JsonProperty("customer_role")]
        public ECustomerRole CustomerRole { get; set; }

        /// <summary>
        /// 管理公司
        /// </summary>
        [JsonProperty("manage_company")]
        public long ManageCompany { get; set; }

        /// <summary>
        /// 配送门店ID
        /// </summary>
        [JsonProperty("delivery_shopid")]
        public long DeliveryShopId { get; set; }

        /// <summary>
        /// 历史经销商ID
        /// </summary>
        [JsonProperty("his_agency_id")]
        public long HistoryAgencyId { get; set; }

        /// <summary>
        /// 历史门店ID
        /// </summary>
        [JsonProperty("his_channel_id")]
        public long HistoryChannelId { get; set; }

        /// <summary>
        /// 历史发货地
        /// </summary>
        [JsonProperty("his_delivery_shopid")]
        public long HistoryDeliveryShopId { get; set; }

        /// <summary>
        /// 是否切换总部
        /// </summary>
        [JsonProperty("is_switch_agency")]
        public bool IsSwitchAgency { get; set; }
    }

    /// <summary>
    /// Without JsonProperty attributes its JSON keys are the property names, e.g. "AgencyId" rather
    /// than "agency_id".
    /// </summary>
    public class VisitorUserInfo
    {
        public long HeadCId { get; set; }

        public long BranchCId { get; set; }

        public long AgencyId { get; set; }

        public long ChannelId { get; set; }

        public bool IsSwitchAgency { get; set; }
    }
}
