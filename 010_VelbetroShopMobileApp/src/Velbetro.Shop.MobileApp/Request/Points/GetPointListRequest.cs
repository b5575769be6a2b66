/*
 * Sends a caller-built CreditRecordQueryModel as Data to the credit list path. It is typed to
 * return a CreditViewModel, the same result type as GetPointOverviewRequest.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mobile.ExchangeData.User;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Points {
	public class GetPointListRequest : ClientRequest<CreditViewModel> {
		public GetPointListRequest(CreditRecordQueryModel queryModel) {
			Data = queryModel;
		}

		public override string Url
		{
			get { return "/Customer/CreditListAjax"; }
		}
	}
}
