/*
 * Describes a voucher release the customer may receive, as JSON under snake_case names, on top of
 * what VoucherReleaseTemplate holds.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    /// <summary>
    /// A voucher release the customer can receive.
    /// </summary>
    [JsonObject]
    public class VoucherReleaseResult : VoucherReleaseTemplate
    {
        [JsonProperty("voucher_type_name")]
        public string VoucherTypeName { get; set; }

        /// <summary>
        /// Under Newtonsoft's default enum handling this goes out as 1, 2 or 3, with All and COMMON
        /// sharing 1.
        /// </summary>
        [JsonProperty("use_type")]
        public EVoucherUseType UseType { get; set; }

        [JsonProperty("award_status")]
        public EVoucherAwardStatus AwardStatus { get; set; }

        /// <summary>
        /// 当前客户是否已领取
        /// </summary>
        [JsonProperty("awarded")]
        public bool Awarded { get; set; }
    }
}
