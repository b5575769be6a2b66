using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 动态消息返回数据
    /// </summary>
    public class FirebaseMessageResult : FirebaseMessageTemplate
    {
    }
}
