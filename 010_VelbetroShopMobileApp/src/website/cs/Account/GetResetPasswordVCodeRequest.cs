/*
 * Requests a code from /Account/SentOTP. The payload is a MobileForVerCodeQuery holding the user
 * name, the mobile number and a code type taken from VerCodeType.Authentication through
 * GetHashCode.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.MobileApp.Data.Enums;
using Velbetro.Shop.WX.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// 获取重置密码验证码
    /// </summary>
    public class GetResetPasswordVCodeRequest : ClientRequest
    {
        public override string Url => "/Account/SentOTP";

        public GetResetPasswordVCodeRequest(string userName, string mobile)
        {
            Data = new MobileForVerCodeQuery
            {
                UserName = userName,
                Mobile = mobile,
                VerCodeType = VerCodeType.Authentication.GetHashCode()
            };
        }
    }
}
