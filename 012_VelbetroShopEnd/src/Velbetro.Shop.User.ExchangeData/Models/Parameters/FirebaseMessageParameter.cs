using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// FirebaseMessage 查询参数
    /// </summary>
    public class FirebaseMessageParameter : FirebaseMessageTemplate
    {

    }
}
