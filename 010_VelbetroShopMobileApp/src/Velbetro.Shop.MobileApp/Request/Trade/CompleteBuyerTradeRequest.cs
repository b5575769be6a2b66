/*
 * Sends a bare trade id as Data to the complete-trade path. No typed result is declared.
 */
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Trade {
	/// <summary>
	/// 交易完成
	/// </summary>
	public class CompleteBuyerTradeRequest : ClientRequest {
		public CompleteBuyerTradeRequest(long tradeId) {
			Data = tradeId;
		}

		public override string Url {
			get { return "/BuyerTrade/CompleteBuyerTrade"; }
		}
	}
}
