/*
 * The constructor packs accountId, code, appId and appSecret into a WechatQuery as Data. The reply
 * is typed as WechatUserQuery, which is a different type from the payload.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.WX.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    public class GetWechatInfoRequest : ClientRequest<WechatUserQuery>
    {
        public override string Url => "/Account/GetWechatUser";

        public GetWechatInfoRequest(string accountId, string code, string appId, string appSecret)
        {
            Data = new WechatQuery
            {
                AccountId=accountId,
                Code=code,
                AppId=appId,
                AppSecret = appSecret
            };
        }
    }
}
