/*
 * Records where a customer came from: the customer id, a source category from ECustomerSourceType
 * and a string uid.
 */
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// 客户来源
    /// </summary>
    [JsonObject]
    public class CustomerSourceTemplate
    {
        /// <summary>
        /// 序号
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// This is a plain long, so a payload without customer_id leaves it at zero.
        /// </summary>
        [JsonProperty("customer_id")]
        public long CustomerId { get; set; }

        /// <summary>
        /// 来源分类 ECustomerSourceType
        /// </summary>
        [JsonProperty("source_type")]
        public ECustomerSourceType SourceType { get; set; }

        /// <summary>
        /// 用户唯一标识
        /// </summary>
        [JsonProperty("uid")]
        public string Uid { get; set; }
    }
}
