/*
 * Sends a caller-built TradeListQuery to the trade list path, and is typed to return a list of
 * TradeAndOrders.
 */
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Trade {
	/// <summary>
	/// 获取交易列表
	/// </summary>
	public class TradeListRequest : ClientRequest<List<TradeAndOrders>> {
		public TradeListRequest(TradeListQuery query) {
			Data = query;
		}

		public override string Url {
			get { return "/BuyerTrade/TradeListAjax"; }
		}
	}
}
