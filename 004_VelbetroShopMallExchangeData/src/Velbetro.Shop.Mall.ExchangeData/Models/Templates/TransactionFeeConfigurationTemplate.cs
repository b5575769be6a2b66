/*
 * Fee configuration row with a percent, a fixed amount, a VAT tax value, a type flag and a
 * description. All numbers are decimals, and the class applies none of them. Type is a bool, so it
 * can hold only two states.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    using Newtonsoft.Json;

    [JsonObject()]
    public class TransactionFeeConfigurationTemplate
    {
        [JsonProperty("id")]
        public int Id { set; get; }
        [JsonProperty("percent")]
        public decimal Percent { set; get; }
        [JsonProperty("amount")]
        public decimal Amount { set; get; }
        [JsonProperty("vat_tax")]
        public decimal VATTax { set; get; }
        /// <summary>
        /// 0：业务员 1: 代理商
        /// </summary>
        [JsonProperty("type")]
        public bool Type { set; get; }
        [JsonProperty("description")]
        public string Description { set; get; }
    }
}
