/*
 * Resets a password with a code: username, new password, phone number and verification code go
 * into a UserAccountQuery, which becomes Data.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mobile.ExchangeData.User;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    public class ResetPasswordRequest : ClientRequest
    {
        /// <inheritdoc />
        public override string Url => "/Account/ResetPasswordByOTPTokenAsync";

        public ResetPasswordRequest(string username, string password, string phoneNumber, string verifyCode)
        {
            // verifyCode must be a decimal integer string within int range. int.Parse throws for
            // anything else, such as "12a4", an empty string or null, so the request cannot be
            // built from such input.
            Data = new UserAccountQuery
            {
                Password = password,
                Username = username,
                Mobile = phoneNumber,
                VerifyCode = int.Parse(verifyCode)
            };
        }
    }
}
