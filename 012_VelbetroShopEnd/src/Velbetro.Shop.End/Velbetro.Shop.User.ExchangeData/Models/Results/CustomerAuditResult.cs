using Newtonsoft.Json;
using System.Collections.Generic;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 审核顾客时返回数据
    /// </summary>
    [JsonObject]
    public class CustomerAuditResult
    {
        /// <summary>
        /// 顾客ID
        /// </summary>
        [JsonProperty("customer_ids")]
        public List<long> CustomerIds { get; set; }
        /// <summary>
        /// 顾客类型
        /// </summary>
        [JsonProperty("customer_type")]
        public ECustomerType CustomerType { get; set; }
    }
}
