/*
 * Issued voucher record. It names the company levels, agency and shop it belongs to and the
 * voucher and sender it came from. It also holds when it was awarded, its usage window, its
 * status, the linked order number, the usage time, the presented amount and a specify-customer
 * flag.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    using Newtonsoft.Json;
    using System;
    using Velbetro.Shop.Mall.ExchangeData.Enums;

    [JsonObject()]
    public class VoucherAwardTemplate
    {
        [JsonProperty("id")]
        public long Id { set; get; }
        [JsonProperty("head_c_id")]
        public long HeadCId { set; get; }
        [JsonProperty("branch_c_id")]
        public long BranchCId { set; get; }
        [JsonProperty("agency_id")]
        public long AgencyId { set; get; }
        [JsonProperty("voucher_id")]
        public long VoucherId { set; get; }
        [JsonProperty("shop_id")]
        public long ShopId { set; get; }
        [JsonProperty("sender_id")]
        public long SenderId { set; get; }
        /// <summary>
        /// All four times are non-nullable DateTime, so a UsageTime left out of the JSON reads as
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("award_time")]
        public DateTime AwardTime { set; get; }
        [JsonProperty("usage_start")]
        public DateTime UsageStart { set; get; }
        [JsonProperty("usage_end")]
        public DateTime UsageEnd { set; get; }
        /// <summary>
        /// Status is the EVoucherAwardStatus enum, which Newtonsoft.Json writes as its number
        /// because no string converter is attached.
        /// </summary>
        [JsonProperty("status")]
        public EVoucherAwardStatus Status { set; get; }
        [JsonProperty("order_number")]
        public long OrderNumber { set; get; }
        [JsonProperty("usage_time")]
        public DateTime UsageTime { set; get; }
        [JsonProperty("presented_amount")]
        public decimal PresentedAmount { set; get; }
        [JsonProperty("specify_customer_flag")]
        public bool SpecifyCustomerFlag { set; get; }
    }
}
