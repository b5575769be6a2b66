using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// The customer receives a voucher of a release.
    /// </summary>
    public class VoucherAwardParameter
    {
        [JsonProperty("voucher_id")]
        public long VoucherId { get; set; }

        [JsonProperty("is_switch_agency")]
        public bool IsSwitchAgency { get; set; }
    }
}
