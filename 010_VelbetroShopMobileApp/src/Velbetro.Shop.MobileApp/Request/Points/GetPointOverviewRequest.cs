/*
 * Fetches the credit overview without sending any Data, and is typed to return a CreditViewModel.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mobile.ExchangeData.User;

namespace Velbetro.Shop.MobileApp.Request.Points {
	public class GetPointOverviewRequest : ClientRequest<CreditViewModel> {
		public override string Url {
			get { return "/Customer/CreditList"; }
		}

        public GetPointOverviewRequest() {
			
		}
	}
}
