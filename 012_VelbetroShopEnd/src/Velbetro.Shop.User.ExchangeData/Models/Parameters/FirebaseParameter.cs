using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// Firebase 查询参数
    /// </summary>
    public class FirebaseParameter : FirebaseTemplate
    {

    }
}
