using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 用户足迹
    /// </summary>
    public class FootMarkResult : FootMarkTemplate
    {
    }
}
