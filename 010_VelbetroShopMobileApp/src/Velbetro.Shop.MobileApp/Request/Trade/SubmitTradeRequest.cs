/*
 * Submits a trade with a memo. The three-argument constructor packs the trade id, memo and
 * agency-switch flag into a SubmitTradeModel and chains to the model constructor.
 * RePayTradeRequest uses this same model and result type.
 */
using Velbetro.Shop.Base.Models;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Trade {
	/// <summary>
	/// 提交订单
	/// </summary>
	public class SubmitTradeRequest : ClientRequest<CommonResult<SubmitTradeResult>> {
		public override string Url {
			get { return "/BuyerTrade/SubmitTrade"; }
		}

		public SubmitTradeRequest(long tradeId, string memo, bool isSwitchAgency) : this(new SubmitTradeModel {
			TradeId = tradeId,
			Memo = memo,
			IsSwitchAgency = isSwitchAgency
		}) {
		}

		public SubmitTradeRequest(SubmitTradeModel model) {
			Data = model;
		}
	}
}
