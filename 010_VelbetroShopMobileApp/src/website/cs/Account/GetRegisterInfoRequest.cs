/*
 * The class here is RegisterByAGetRegisterInfo. It fetches a RegisterResult from
 * /Register/GetRegister, with the uid string as the whole payload.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// 获取注册信息
    /// </summary>
    public class RegisterByAGetRegisterInfo : ClientRequest<RegisterResult>
    {
        public override string Url => "/Register/GetRegister";

        public RegisterByAGetRegisterInfo(string uid)
        {
            Data = uid;
        }
    }
}
