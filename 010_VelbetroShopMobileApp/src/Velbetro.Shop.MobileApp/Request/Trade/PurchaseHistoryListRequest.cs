/*
 * Passes a HistoryBuyProductQuery as Data to the purchase-history path. It is typed to return an
 * EntitySet of ProductInfoWithBuyCountResult, the same item type used by the product lists.
 */
using ValleLia;
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Models;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.HistoryBuys;

namespace Velbetro.Shop.MobileApp.Request.Trade {
	public class PurchaseHistoryListRequest : ClientRequest<EntitySet<ProductInfoWithBuyCountResult>> {
		public override string Url {
			get { return "/HistoryBuy/GetHistoryProductList"; }
		}

		public PurchaseHistoryListRequest(HistoryBuyProductQuery query) {
			Data = query;
		}
	}
}
