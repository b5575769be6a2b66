using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// A customer's base information.
    /// </summary>
    [JsonObject]
    public class CustomerBaseTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// Login name.
        /// </summary>
        [JsonProperty("user_name")]
        public string UserName { get; set; }

        /// <summary>
        /// Mobile number.
        /// </summary>
        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        /// <summary>
        /// Credit period id.
        /// </summary>
        [JsonProperty("credit_period_id")]
        public long CreditPeriodId { get; set; }

        /// <summary>
        /// Whether the customer pays cash on delivery.
        /// </summary>
        [JsonProperty("is_cod")]
        public bool IsCOD { get; set; }

        /// <summary>
        /// Whether the customer is not on terms of payment.
        /// </summary>
        [JsonProperty("is_non_top")]
        public bool IsNonTOP { get; set; }

        /// <summary>
        /// Whether the customer pays by bank transfer.
        /// </summary>
        [JsonProperty("is_bank_transfer")]
        public bool IsBankTransfer { get; set; }
    }
}
