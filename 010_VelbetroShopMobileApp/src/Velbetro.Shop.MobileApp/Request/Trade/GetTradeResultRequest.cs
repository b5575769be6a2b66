/*
 * Sends a caller-built TradeModel as Data to the trade detail path, and is typed to return
 * TradeAndOrders.
 */
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Trade {
	/// <summary>
	/// 获取交易详情
	/// </summary>
	public class GetTradeResultRequest : ClientRequest<TradeAndOrders> {
		public GetTradeResultRequest(TradeModel model) {
			Data = model;
		}

		public override string Url {
			get { return "/BuyerTrade/TradeDetail"; }
		}
	}
}
