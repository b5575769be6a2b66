/*
 * Lists one voucher as a salesman sees it: face value, remaining amount to send, validity window,
 * use condition, use type, and counts of total and sent vouchers.
 */
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Newtonsoft.Json;
    using Enums;

    [JsonObject(MemberSerialization.OptIn)]
    public class SalesmanVouchersResult
    {
        /// <summary>
        /// 优惠券ID
        /// </summary>
        [JsonProperty("voucher_id")]
        public long VoucherId { get; set; }

        /// <summary>
        /// 优惠券名称（标题）
        /// </summary>
        [JsonProperty("voucher_name")]
        public string VoucherName { get; set; }

        /// <summary>
        /// 优惠券面额（减免多少）
        /// </summary>
        [JsonProperty("face_value")]
        public decimal FaceValue { get; set; }
        /// <summary>
        /// 优惠券剩余可发送数量
        /// </summary>
        [JsonProperty("remaining_sum")]
        public decimal RemainingSum { get; set; }

        /// <summary>
        /// 有效期-开始日期
        /// </summary>
        [JsonProperty("available_start")]
        public DateTime AvailableStart { get; set; }

        /// <summary>
        /// 有效期-结束日期
        /// </summary>
        [JsonProperty("available_end")]
        public DateTime AvailableEnd { get; set; }

        [JsonProperty("is_got")]
        public bool IsGot { get; set; }
        /// <summary>
        /// The use condition is stored as a plain decimal, and nothing here compares it with
        /// FaceValue or any order total.
        /// </summary>
        [JsonProperty("use_condition")]
        public decimal UseCondition { get; set; }
        /// <summary>
        /// Newtonsoft reads this enum from a JSON number or a member name, and writes it as its
        /// number unless a string enum converter is configured.
        /// </summary>
        [JsonProperty("can_use_type")]
        public EVoucherUseType CanUseType { get; set; }
        /// <summary>
        /// TotalCount and SentCount are ints while RemainingSum is a decimal, and nothing here
        /// keeps the remaining amount equal to the total minus the sent count.
        /// </summary>
        [JsonProperty("total_count")]
        public int TotalCount { get; set; }
        [JsonProperty("sent_count")]
        public int SentCount { get; set; }
    }
}
