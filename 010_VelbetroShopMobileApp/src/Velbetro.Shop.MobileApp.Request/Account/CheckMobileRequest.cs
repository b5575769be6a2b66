/*
 * Request that sends a mobile number to the registration check path.
 */
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// 校验手机号
    /// </summary>
    public class CheckMobileRequest : ClientRequest
    {
        public override string Url => "/Register/CheckMobile";

        public CheckMobileRequest(string mobile)
        {
            // The number is wrapped in an anonymous object with one member named mobile.
            Data = new { mobile };
        }
    }
}
