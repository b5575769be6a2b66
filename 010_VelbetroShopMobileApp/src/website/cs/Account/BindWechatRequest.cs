/*
 * Sends a RegisterInfo, stored unchanged as Data, to /Customer/BindCustomer. The untyped base
 * means no result type is declared.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// 绑定微信
    /// </summary>
    public class BindWechatRequest : ClientRequest
    {
        public override string Url => "/Customer/BindCustomer";

        public BindWechatRequest(RegisterInfo registerInfo)
        {
            Data = registerInfo;
        }
    }
}
