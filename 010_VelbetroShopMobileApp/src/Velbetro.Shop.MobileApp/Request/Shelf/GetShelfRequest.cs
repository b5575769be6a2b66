/*
 * Fetches one agency shelf by putting the id into ShelfId of a GetAgencyShelfQuery. The request is
 * typed to return an AgencyShelfResult.
 */
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Shelfs;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Shelf {
	public class GetShelfRequest : ClientRequest<AgencyShelfResult> {
		public GetShelfRequest(long id) {
			Data = new GetAgencyShelfQuery {
				ShelfId = id
			};
		}
		
		public override string Url
		{
			get { return "/Shelf/GetAgencyShelf"; }
		}
	}
}
