/*
 * Password change request with no typed result. The constructor maps username, originalPassword
 * and newPasssword into a UserAccountSettingQuery as Data: the original goes to OldPassword and
 * the new one to NewPassword.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// 修改个人密码
    /// </summary>
    public class ChangePasswordRequest : ClientRequest
    {
        public override string Url => "/Account/ChangePassword";

        public ChangePasswordRequest(string username, string originalPassword, string newPasssword)
        {
            Data = new UserAccountSettingQuery
            {
                NewPassword = newPasssword,
                OldPassword = originalPassword,
                Username = username
            };
        }
    }
}
