using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 授信更改记录返回数据
    /// </summary>
    [JsonObject]
    public class CreditRecordResult : CreditRecordTemplate
    {
        /// <summary>
        /// 头像URL.
        /// </summary>
        [JsonProperty("avatar_url")]
        public string AvatarUrl { get; set; }
        /// <summary>
        /// 昵称.
        /// </summary>
        [JsonProperty("customer_nick")]
        public string CustomerNick { get; set; }
        /// <summary>
        /// 客户真实姓名.
        /// </summary>
        [JsonProperty("customer_name")]
        public string CustomerName { get; set; }
        /// <summary>
        /// 手机.
        /// </summary>
        [JsonProperty("customer_mobile")]
        public string CustomerMobile { get; set; }
    }
}
