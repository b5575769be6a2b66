using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// The voucher release whose detail is asked for.
    /// </summary>
    public class VoucherDetailParameter
    {
        [JsonProperty("id")]
        public long Id { get; set; }
    }
}
