/*
 * AgainRegisterRequest reuses RegisterByAccountRequest wholesale. The base constructor stores the
 * RegisterInfo as Data and the long result type is inherited, so only the Url differs.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    public class AgainRegisterRequest : RegisterByAccountRequest
    {
        /// <inheritdoc />
        public override string Url => "/Register/AgainRegister";

        /// <summary>
        /// 重复并绑定小程序
        /// </summary>
        public AgainRegisterRequest(RegisterInfo registerInfo) : base(registerInfo)
        {
        }
    }
}
