/*
 * Holds two requests that send a code to a mobile number. GetVerCodeRequest puts the number
 * directly into Data. SendVerifyCodeRequest targets a separate message path.
 */
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Common {
	public class GetVerCodeRequest : ClientRequest {
		public override string Url {
			get { return "/Register/SendMsgCode"; }
		}

		public GetVerCodeRequest(string mobile) {
			Data = mobile;
		}
	}

    public class SendVerifyCodeRequest : ClientRequest
    {

        public override string Url {
            get { return "/Message/SendVerifyCode"; }
        }

        public SendVerifyCodeRequest(string mobile,int type) {

        }
    }
}
