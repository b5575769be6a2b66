/*
 * Sends a bare trade id as Data to the proceed-payment check path, and is typed to return a
 * TradeAndOrders.
 */
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Trade {
	/// <summary>
	/// 检查可继续完成的未支付订单
	/// </summary>
	public class CheckProceedTradeRequest : ClientRequest<TradeAndOrders> {
		public override string Url {
			get { return "/BuyerTrade/CheckProceedPayment"; }
		}

		public CheckProceedTradeRequest(long tradeId) {
			Data = tradeId;
		}
	}
}
