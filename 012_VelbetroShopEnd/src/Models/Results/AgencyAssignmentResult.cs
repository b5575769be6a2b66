/*
 * Shapes one agency assignment of the current customer for JSON exchange. It ties an agency to
 * head and branch customer ids, a channel, a pickup point and an icon. Every member is a plain
 * settable value with no logic, so any long whose key is missing reads as zero after
 * deserializing.
 */
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 当前客户相关代理数据
    /// </summary>
    public class AgencyAssignmentResult
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 代理ID
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        /// <summary>
        /// 注册代理名称
        /// </summary>
        [JsonProperty("agency_name")]
        public string AgencyName { get; set; }
        /// <summary>
        /// 图标地址
        /// </summary>
        [JsonProperty("img_url")]
        public string ImgURL { get; set; }
        /// <summary>
        /// 图标ID
        /// </summary>
        [JsonProperty("img_id")]
        public long ImgId { get; set; }
        /// <summary>
        /// 总公司客户ID
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        /// <summary>
        /// 分公司客户ID
        /// </summary>
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }
        /// <summary>
        /// 自提点ID
        /// </summary>
        [JsonProperty("delivery_shop_id")]
        public long DeliveryShopId { get; set; }

        /// <summary>
        /// The explicit false equals the bool default, so a payload without is_sub_account also
        /// yields false.
        /// </summary>
        [JsonProperty("is_sub_account")]
        public bool IsSubAccount { get; set; } = false;

        /// <summary>
        /// This member has no JsonProperty attribute, so Json.NET keys it by its member name
        /// IsDefault unless a contract resolver renames it.
        /// </summary>
        public bool IsDefault { get; set; } = false;
    }
}
