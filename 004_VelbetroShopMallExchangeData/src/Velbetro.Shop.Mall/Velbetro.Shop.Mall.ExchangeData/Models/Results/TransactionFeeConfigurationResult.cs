/*
 * Adds a fee formula string and a fee type name to the transaction fee configuration template.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Templates;
    using Newtonsoft.Json;

    /// <summary>
    /// The formula is kept as text, and this type does not evaluate it.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class TransactionFeeConfigurationResult:TransactionFeeConfigurationTemplate
    {
        /// <summary>
        /// 技术服务费计算公式
        /// </summary>
        [JsonProperty("formula")]
        public string Formula { get; set; }
        /// <summary>
        /// 技术服务费种类
        /// </summary>
        [JsonProperty("type_name")]
        public string TypeName { get; set; }
    }
}
