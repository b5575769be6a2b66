/*
 * Requests a new payment invoice for an existing trade. The id-only constructor wraps the trade id
 * in a SubmitTradeModel and chains to the model constructor. The result is typed as a CommonResult
 * of SubmitTradeResult.
 */
using Velbetro.Shop.Base.Models;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Trade {
	public class RePayTradeRequest : ClientRequest<CommonResult<SubmitTradeResult>> {
		public override string Url {
			get { return "/BuyerTrade/TradeRePayXenditInvoice"; }
		}

		public RePayTradeRequest(long tradeId) : this(new SubmitTradeModel {
			TradeId = tradeId
		}) {
		}

		public RePayTradeRequest(SubmitTradeModel model) {
			Data = model;
		}
	}
}
