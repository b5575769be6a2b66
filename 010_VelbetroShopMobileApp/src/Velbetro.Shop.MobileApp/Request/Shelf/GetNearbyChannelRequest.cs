/*
 * Packs a latitude and longitude into a CommonParam and sends it to the agency-channel matching
 * path. The request is typed to return a ChannelResult.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mobile.ExchangeData.User;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Shelf {
	public class GetNearbyChannelRequest : ClientRequest<ChannelResult> {
		public GetNearbyChannelRequest(double latitude, double longitude) {
			Data = new CommonParam {
				Latitude = latitude,
				Longitude = longitude
			};
		}

		public override string Url {
			get { return "/Register/MatchAgencyChannel"; }
		}
	}
}
