/*
 * Sends a TradeExpandUpdateModel as Data to the path that updates the delivery price by address.
 * No typed result is declared.
 */
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Trade {
	public class TradeExpandUpdateDeliveryPriceRequest : ClientRequest {
		public override string Url {
			get { return "/BuyerTrade/UpdateDeliveryPriceByAddress"; }
		}

		public TradeExpandUpdateDeliveryPriceRequest(TradeExpandUpdateModel model) {
			Data = model;
		}
	}
}
