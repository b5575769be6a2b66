/*
 * Evaluation output that extends EvaluationTemplate with display fields for the delivery person
 * and the customer. For each it adds the avatar URL, nickname and name, each serialized under a
 * snake_case JSON name.
 */
using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;
using Newtonsoft.Json;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Results
{
    /// <summary>
    /// JsonObject opts into Json.NET object serialization; inherited members without JsonProperty
    /// keep their C# names.
    /// </summary>
    [JsonObject]
    public class EvaluationResult:EvaluationTemplate
    {
        /// <summary>
        /// 配送人头像
        /// </summary>
        [JsonProperty("delivery_avatar_url")]
        public string DeliveryAvatarUrl { get; set; }
        /// <summary>
        /// 配送人昵称
        /// </summary>
        [JsonProperty("delivery_nick")]
        public string DeliveryNick { get; set; }
        /// <summary>
        /// 配送人姓名
        /// </summary>
        [JsonProperty("delivery_name")]
        public string DeliveryName { get; set; }
        /// <summary>
        /// 客户头像
        /// </summary>
        [JsonProperty("customer_avatar_url")]
        public string CustomerAvatarUrl { get; set; }
        /// <summary>
        /// 客户昵称
        /// </summary>
        [JsonProperty("customer_nick")]
        public string CustomerNick { get; set; }
        /// <summary>
        /// 客户姓名
        /// </summary>
        [JsonProperty("customer_name")]
        public string CustomerName { get; set; }
        /// <summary>
        /// The explicit parameterless constructor does nothing, so all of the added strings start
        /// as null.
        /// </summary>
        public EvaluationResult()
        {

        }
    }
}
