/*
 * Sends a province string as Data to the region lookup path and is typed to return a State. If the
 * argument is omitted, an empty string is sent.
 */
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Common {
	public class GetStateRegionsRequest : ClientRequest<State> {
		public override string Url {
			get { return "/Common/GetRegions"; }
		}

        public GetStateRegionsRequest(string province = "") {
			Data = province;
		}
	}
}
