using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 经销商运费配置返回数据
    /// </summary>
    public class ChannelFreightChargeResult : ChannelFreightChargeTemplate
    {
    }
}
