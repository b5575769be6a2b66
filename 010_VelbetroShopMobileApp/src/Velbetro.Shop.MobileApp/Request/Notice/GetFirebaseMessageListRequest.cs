/*
 * Sends a caller-built FirebaseMessageQueryModel as Data to the customer message list path, and is
 * typed to return a list of FirebaseMessageResult.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Notice {
	public class GetFirebaseMessageListRequest : ClientRequest<List<FirebaseMessageResult>> {
		public override string Url {
			get { return "/Customer/FirebaseMessageList"; }
		}

		public GetFirebaseMessageListRequest(FirebaseMessageQueryModel queryModel) {
			Data = queryModel;
		}
	}
}
