/*
 * Holds one customer's login context as JSON: the agency, head and branch customers, channel,
 * pickup point, payment method and credit period that apply, plus an active flag. All members are
 * settable data with no logic.
 */
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    public class CustomerLoginActiveTemplate
    {
        /// <summary>
        /// The customer_id and parent_customer_id keys below bind to BuyerId and ParentBuyerId, so
        /// trace the data by JSON key rather than by C# name.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 用户
        /// </summary>
        [JsonProperty("customer_id")]
        public long BuyerId { get; set; }
        /// <summary>
        /// 父用户
        /// </summary>
        [JsonProperty("parent_customer_id")]
        public long ParentBuyerId { get; set; }
        /// <summary>
        /// 总公司客户ID
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        /// <summary>
        /// 代理ID
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        /// <summary>
        /// 代理名称
        /// </summary>
        [JsonProperty("agency_name")]
        public string AgencyName { get; set; }
        /// <summary>
        /// 分公司客户ID
        /// </summary>
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }
        [JsonProperty("delivery_shop_id")]
        public long DeliveryShopId { get; set; }
        /// <summary>
        /// When reading, Json.NET accepts either the enum member name or its integer. It writes the
        /// integer unless a string enum converter is configured.
        /// </summary>
        [JsonProperty("payment_method_type")]
        public EpaymentMethodType PaymentMethodType { get; set; }
        [JsonProperty("credit_period_id")]
        public long CreditPeriodId { get; set; }
        [JsonProperty("is_active")]
        public bool IsActive { get; set; }
    }
}
