/*
 * Sends a caller-built ConfirmTradeModel unchanged as Data to the confirm-trade path, and is typed
 * to return TradeAndOrders.
 */
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Trade {
	/// <summary>
	/// 用户确认交易
	/// </summary>
	public class ConfirmTradeRequest : ClientRequest<TradeAndOrders> {
		public override string Url {
			get { return "/BuyerTrade/ConfirmTrade"; }
		}

		public ConfirmTradeRequest(ConfirmTradeModel confirmTrade) {
			Data = confirmTrade;
		}
	}
}
