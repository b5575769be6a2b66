/*
 * Sends a bare trade id as Data to the confirm-goods path, with no typed result.
 */
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Trade {
	/// <summary>
	/// 确认收货
	/// </summary>
	public class ConfirmReceiveRequest : ClientRequest {
		public ConfirmReceiveRequest(long tradeId) {
			Data = tradeId;
		}

		public override string Url {
			get { return "/BuyerTrade/ConfirmGoods"; }
		}
	}
}
