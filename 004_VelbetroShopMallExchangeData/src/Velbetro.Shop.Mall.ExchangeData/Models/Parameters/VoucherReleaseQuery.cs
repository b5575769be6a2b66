using Newtonsoft.Json;
using ValleLia;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// A page of the voucher releases the customer can receive.
    /// </summary>
    public class VoucherReleaseQuery : PageSort
    {
        [JsonProperty("voucher_type")]
        public VoucherType VoucherType { get; set; }

        /// <summary>
        /// 是否获取使用类型
        /// </summary>
        [JsonProperty("get_use_type")]
        public bool GetUseType { get; set; }

        [JsonProperty("is_switch_agency")]
        public bool IsSwitchAgency { get; set; }
    }
}
