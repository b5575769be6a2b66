/*
 * Sends a bare username string as Data to /Register/CheckUserName. The untyped base declares no
 * result.
 */
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// 检查用户名唯一性接口
    /// </summary>
    public   class CheckUserNameRequest : ClientRequest
    {
        public override string Url => "/Register/CheckUserName";

        public CheckUserNameRequest(string userName)
        {
            Data = userName;
        }
    }
}
