/*
 * Logs in through the app login path. The account id, code, app id and app secret are packed into
 * a WechatQuery as Data, and the response is typed to the aliased AppUserInfo from the Results
 * namespace.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.WX.ExchangeData.Models.Parameters;
using AppUserInfo = Velbetro.Shop.WX.ExchangeData.Models.Results.AppUserInfo;

namespace Velbetro.Shop.MobileApp.Request.Wechat {
	public class WechatAppLoginRequest : ClientRequest<AppUserInfo> {
		public override string Url {
			get { return "/Account/WechatAppLogin"; }
		}

		public WechatAppLoginRequest(string accountId,string code, string appId, string appSecret) {
		    Data = new WechatQuery() {
		        AccountId = accountId,
		        Code = code,
		        AppId = appId,
		        AppSecret = appSecret
		    };
		}
	}
}
