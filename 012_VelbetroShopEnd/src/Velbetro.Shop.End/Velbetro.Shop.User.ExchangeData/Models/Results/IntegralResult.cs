using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 积分返回数据
    /// </summary>
    public class IntegralResult : IntegralTemplate
    {
    }
}
