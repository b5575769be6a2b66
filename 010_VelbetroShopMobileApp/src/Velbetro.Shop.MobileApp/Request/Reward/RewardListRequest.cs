/*
 * Fetches a list of accumulation records. A caller can pass a ready AccumulationListQuery, or a
 * status, page index and page size, which the second constructor packs into a query before
 * chaining to the first.
 */
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Accumulations;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Reward {
	public class RewardListRequest : ClientRequest<List<AccumulationWithAnalysisResult>>{
		public override string Url
		{
			get { return "/Accumulation/GetAccumulationList"; }
		}

		public RewardListRequest(AccumulationListQuery query){
			Data = query;
		}

		/// <summary>
		/// pageIndex goes into Page and pageSize goes into Size unchanged, with no range check.
		/// </summary>
		public RewardListRequest(EAccumulationCustomerStatus status, int pageIndex, int pageSize)
			: this(new AccumulationListQuery { Status = status, Page = pageIndex, Size = pageSize }){
		}
	}
}
