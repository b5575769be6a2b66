/*
 * Sends a headCid value as Data to the shop-type path, and is typed to return a list of
 * ShopTypeResult.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Common {
	public class GetShopTypesRequests : ClientRequest<List<ShopTypeResult>> {
		public override string Url {
			get { return "/Register/GetShopTypies"; }
		}

		public GetShopTypesRequests(long headCid) {
			Data = headCid;
		}
	}
}
