/*
 * Logout request: only the path is given, and the constructor sets no Data.
 */
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// 退出客户端
    /// </summary>
    public class UserLogoutRequest : ClientRequest
    {
        public override string Url => "/Account/Logout";

        public UserLogoutRequest()
        {
        }
    }
}
