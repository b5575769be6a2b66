/*
 * Sends a bare trade id as Data to the trade map path, and is typed to return a
 * TradeInMapViewModel.
 */
using Velbetro.Shop.Mobile.ExchangeData.Mall;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Trade {
	/// <summary>
	/// 查询订单地理位置
	/// </summary>
	public class GetOrderPositionRequest : ClientRequest<TradeInMapViewModel> {

		public override string Url
		{
			get { return "/BuyerTrade/TradeInMap"; }
		}

		public GetOrderPositionRequest(long tradeId) {
			Data = tradeId;
		}
	}
}
