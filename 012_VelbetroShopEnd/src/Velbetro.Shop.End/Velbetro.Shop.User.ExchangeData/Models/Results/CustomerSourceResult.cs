using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 顾客来源返回数据
    /// </summary>
    public class CustomerSourceResult : CustomerSourceTemplate
    {
    }
}
