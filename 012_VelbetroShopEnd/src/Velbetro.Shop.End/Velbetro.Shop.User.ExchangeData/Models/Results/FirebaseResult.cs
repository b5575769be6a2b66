using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 动态返回数据
    /// </summary>
    public class FirebaseResult : FirebaseTemplate
    {
    }
}
