using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    /// <summary>
    /// The number of the customer's vouchers by status.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VoucherCountResult
    {
        [JsonProperty("unused")]
        public int Unused { get; set; }

        [JsonProperty("used")]
        public int Used { get; set; }

        [JsonProperty("expired")]
        public int Expired { get; set; }
    }
}
