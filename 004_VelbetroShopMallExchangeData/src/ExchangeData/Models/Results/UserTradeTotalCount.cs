using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    /// <summary>
    /// A customer's trade counts by status.
    /// </summary>
    [JsonObject]
    public class UserTradeTotalCount
    {
        /// <summary>
        /// Trades waiting for payment.
        /// </summary>
        [JsonProperty(PropertyName = "wait_pay_count")]
        public int WaitPayCount { get; set; }

        /// <summary>
        /// Trades waiting for delivery.
        /// </summary>
        [JsonProperty(PropertyName = "wait_de_count")]
        public int WaitDeCount { get; set; }

        /// <summary>
        /// Trades waiting for receipt check.
        /// </summary>
        [JsonProperty(PropertyName = "wait_check_count")]
        public int WaitCheckCount { get; set; }

        /// <summary>
        /// Trades waiting for evaluation.
        /// </summary>
        [JsonProperty(PropertyName = "wait_eva")]
        public int WaitEva { get; set; }
    }
}
