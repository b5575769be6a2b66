/*
 * Builds the request to /Account/SaveOrEditFirebaseToken: the constructor stores the given
 * FirebaseParameter unchanged as Data, and the reply is read as a CommonResult.
 */
using Velbetro.Shop.Base.Models;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// 修改推送信息表
    /// </summary>
    public class SaveOrEditFirebaseTokenRequest : ClientRequest<CommonResult>
    {
        public override string Url => "/Account/SaveOrEditFirebaseToken";

        public   SaveOrEditFirebaseTokenRequest(FirebaseParameter param)
        {
            Data = param;
        }
    }
}
