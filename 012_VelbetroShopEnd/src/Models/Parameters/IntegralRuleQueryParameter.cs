using ValleLia;
using Velbetro.Shop.Base;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 积分赠送规则表查询parameter
    /// </summary>
    public class IntegralRuleQueryParameter : PageSort
    {
        /// <summary>
        /// 代理商Id
        /// </summary>
        public long AgencyId { set; get; }
        /// <summary>
        /// 业务渠道
        /// </summary>
        public EChannelType? ChannelType { get; set; }

        /// <summary>
        /// 积分规则名称
        /// </summary>
        public string Name {  get; set; }
    }
}
