/*
 * Carries one fee setting as JSON: an id, a fee code, a display name and an amount. Because the
 * amount is typed decimal, Json.NET parses it directly into decimal, so a value such as 0.1 stays
 * exact instead of being rounded through double.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// 费用配置
    /// </summary>
    [JsonObject]
    public class FeeConfigurationTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 费用代号
        /// </summary>
        [JsonProperty("fee_code")]
        public string FeeCode { get; set; }

        /// <summary>
        /// 费用名称
        /// </summary>
        [JsonProperty("fee_name")]
        public string FeeName { get; set; }

        /// <summary>
        /// 费用金额
        /// </summary>
        [JsonProperty("fee_value")]
        public decimal FeeValue { get; set; }
    }
}
