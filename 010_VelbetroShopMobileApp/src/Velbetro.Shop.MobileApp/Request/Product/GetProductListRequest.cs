/*
 * Passes a caller-built ProductInfoListQuery as Data. It is typed to return an EntitySet of
 * ProductInfoWithBuyCountResult, the same result type used by the favorite and purchase-history
 * lists.
 */
using ValleLia;
using ValleLia.Api.Client;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.MobileApp.Request.Product {
	public class GetProductListRequest : ClientRequest<EntitySet<ProductInfoWithBuyCountResult>> {
		public override string Url {
			get { return "/Shelf/GetProductInfoList"; }
		}

		public GetProductListRequest(ProductInfoListQuery query) {
			Data = query;
		}
	}
}
