/*
 * Sends a caller-built CloseTradeModel as Data to the close-trade path. No typed result is
 * declared.
 */
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Trade {
	/// <summary>
	/// 关闭订单
	/// </summary>
	public class CloseTradeRequest : ClientRequest {
		public CloseTradeRequest(CloseTradeModel model) {
			Data = model;
		}

		public override string Url {
			get { return "/BuyerTrade/CloseTrade"; }
		}
	}
}
