/*
 * Adds customer, agency and branch display text to the complaint fields inherited from
 * AgencyComplainTemplate for JSON output.
 */
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    public class AgencyComplainInfoResult:AgencyComplainTemplate
    {
        /// <summary>
        /// This key is written with a capital N, unlike the other snake_case keys. Json.NET falls
        /// back to a case-insensitive match when reading, so an incoming customer_name also binds
        /// here.
        /// </summary>
        [JsonProperty("customer_Name")]
        public string CustomerName { get; set; }
        [JsonProperty("customer_mobile")]
        public string CustomerMobile { get; set; }
        [JsonProperty("customer_address")]
        public string CustomerAddress { get; set; }

        [JsonProperty("agency_name")]
        public string AgencyName { get; set; }
        [JsonProperty("agency_address")]
        public string AgencyAddress { get; set; }

        [JsonProperty("branch_c_name")]
        public string BranchCName { get; set; }

    }

}
