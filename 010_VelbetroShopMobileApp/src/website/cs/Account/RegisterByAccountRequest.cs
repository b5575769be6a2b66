/*
 * Stores the RegisterInfo as Data and reads a long reply. Both subclasses shown keep this payload
 * and this result type and change only the Url.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    public class RegisterByAccountRequest : ClientRequest<long>
    {
        /// <inheritdoc />
        public override string Url => "/Register/RegisterByAccount";

        public RegisterByAccountRequest(RegisterInfo registerInfo)
        {
            Data = registerInfo;
        }
    }
}
