/*
 * Builds a TradeListQuery that holds only the agency-switch flag (false by default) and sends it
 * to the trade list summary path. The request is typed to return a MobileTradeListViewModel.
 */
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Trade {
	/// <summary>
	/// 我的交易状态统计
	/// </summary>
	public class TradeStatusCountRequest : ClientRequest<MobileTradeListViewModel> {
		public override string Url {
			get { return "/BuyerTrade/TradeList"; }
		}

		public TradeStatusCountRequest(bool isSwitchAgency = false) {
			Data = new TradeListQuery {
				IsSwitchAgency = isSwitchAgency
			};
		}
	}
}
