/*
 * Sends a login to /Account/Login and expects an AppUserInfo back. The constructor wraps username,
 * password and the verifyNewVersion flag in a new UserAccountQuery, which becomes Data.
 */
using Velbetro.Shop.Mobile.ExchangeData.User;
using ValleLia.Api.Client;
using Velbetro.Shop.WX.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    public class PasswordLoginRequest : ClientRequest<AppUserInfo>
    {
        /// <inheritdoc />
        public override string Url => "/Account/Login";

        public PasswordLoginRequest(string username, string password,bool verifyNewVersion)
        {
            Data = new UserAccountQuery
            {
                Username=username,
                Password=password,
                VerifyNewVersion = verifyNewVersion
            };
        }
    }
}
