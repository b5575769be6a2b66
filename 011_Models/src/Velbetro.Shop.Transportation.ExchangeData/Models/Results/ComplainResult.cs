/*
 * Carries one complaint record as JSON by adding the logistics evaluation and the delivery-side
 * and customer-side identity fields to the members inherited from ComplainTemplate.
 * Newtonsoft.Json maps each property to the snake_case key named in its JsonProperty attribute.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Results
{
    /// <summary>
    /// Newtonsoft serializes this class as a JSON object, including the public properties inherited
    /// from the base template. When a key is absent, the property keeps its default, so
    /// EvaluationServiceScore reads 0 and the strings stay null. EvaluationImgs holds all images in
    /// one string, not in a list.
    /// </summary>
    [JsonObject]
    public class ComplainResult: ComplainTemplate
    {
        /// <summary>
        /// 物流评价内容
        /// </summary>
        [JsonProperty("evaluation_description")]
        public string EvaluationDescription { set; get; }
        /// <summary>
        /// 物流评价星级
        /// </summary>
        [JsonProperty("evaluation_service_score")]
        public int EvaluationServiceScore { set; get; }
        /// <summary>
        /// 物流评价配图
        /// </summary>
        [JsonProperty("evaluation_imgs")]
        public string EvaluationImgs { set; get; }
        /// <summary>
        /// 物流头像url
        /// </summary>
        [JsonProperty("delivery_avatar_url")]
        public string DeliveryAvatarUrl { set; get; }
        /// <summary>
        /// 物流昵称
        /// </summary>
        [JsonProperty("delivery_nick")]
        public string DeliveryNick { set; get; }
        /// <summary>
        /// 物流方真实姓名
        /// </summary>
        [JsonProperty("delivery_name")]
        public string DeliveryName { set; get; }
        /// <summary>
        /// 客户头像
        /// </summary>
        [JsonProperty("customer_avatar_url")]
        public string CustomerAvatarUrl { set; get; }
        /// <summary>
        /// 客户昵称
        /// </summary>
        [JsonProperty("customer_nick")]
        public string CustomerNick { set; get; }
        /// <summary>
        /// 客户姓名
        /// </summary>
        [JsonProperty("customer_name")]
        public string CustomerName { set; get; }
    }
}
