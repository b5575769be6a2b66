/*
 * RegisterByWechatRequest takes the account registration payload and the long result from its
 * base. It overrides only Url, pointing it at /Register/RegisterPost instead.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    public class RegisterByWechatRequest : RegisterByAccountRequest
    {
        /// <inheritdoc />
        public override string Url => "/Register/RegisterPost";

        /// <summary>
        /// RegisterPost
        /// </summary>
        public RegisterByWechatRequest(RegisterInfo registerInfo) : base(registerInfo)
        {
        }
    }
}
