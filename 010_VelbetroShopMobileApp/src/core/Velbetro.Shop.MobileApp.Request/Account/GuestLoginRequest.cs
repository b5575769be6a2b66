/*
 * Guest login request with no payload; it uses the untyped ClientRequest base, so it declares no
 * result type.
 */
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// 游客登录
    /// </summary>
    public class GuestLoginRequest : ClientRequest
    {
        public override string Url => "/Account/GuestLogin";

        public GuestLoginRequest()
        {
        }
    }
}
