using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 积分规则返回数据
    /// </summary>
    public class IntegralRuleResult : IntegralRuleTemplate
    {
        /// <summary>
        /// 经销商类型名称
        /// </summary>
        public string ChannelTypeName { get; set; }
    }
}
