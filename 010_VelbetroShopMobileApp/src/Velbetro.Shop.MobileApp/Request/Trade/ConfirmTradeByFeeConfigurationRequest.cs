/*
 * Sends a ConfirmTradeModel to the fee-configuration confirm path. It uses the same model and
 * result type as ConfirmTradeRequest but targets a different path.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;

namespace Velbetro.Shop.MobileApp.Request.Trade {
	public class ConfirmTradeByFeeConfigurationRequest : ClientRequest<TradeAndOrders> {
		public override string Url {
			get { return "/BuyerTrade/ConfirmTradeByFeeConfiguration"; }
		}

		public ConfirmTradeByFeeConfigurationRequest(ConfirmTradeModel confirmTrade) {
			Data = confirmTrade;
		}
	}
}
