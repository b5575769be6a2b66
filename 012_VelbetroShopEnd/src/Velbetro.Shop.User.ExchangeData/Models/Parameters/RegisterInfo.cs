using Velbetro.Shop.User.ExchangeData.Enums;
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 注册信息
    /// </summary>
    [JsonObject]
    public class RegisterInfo : RegisterTempalte
    {
        /// <summary>
        /// 验证码
        /// </summary>
        [JsonProperty("msg_code")]
        public string MsgCode { get; set; }

        /// <summary>
        /// 注册类型
        /// </summary>
        [JsonProperty("register_type")]
        public ERegisterType RegisterType { get; set; }

        /// <summary>
        /// 渠道ID
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }
        /// <summary>
        /// 账期ID
        /// </summary>
        [JsonProperty("credit_period_id")]
        public long CreditPeriodId { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        [JsonProperty("password")]
        public string Password { get; set; }
        /// <summary>
        /// 是否货到付款客户
        /// </summary>
        [JsonProperty("is_cod")]
        public bool IsCOD { get; set; }

        /// <summary>
        /// 是否非账期客户
        /// </summary>
        [JsonProperty("is_nontop")]
        public bool IsNonTOP { get; set; }
    }
}
