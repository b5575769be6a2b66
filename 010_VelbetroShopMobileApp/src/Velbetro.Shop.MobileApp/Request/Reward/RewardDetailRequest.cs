/*
 * Fetches accumulation detail for one id from a start date. Both values are packed into an
 * AccumulationQuery as Data, and the request is typed to return an AccumulationDetailApiResult.
 */
using System;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Accumulations;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Reward {
	public class RewardDetailRequest : ClientRequest<AccumulationDetailApiResult>{
		public RewardDetailRequest(long id, DateTime startDate){
			Data = new AccumulationQuery() {
				Id = id,
				StartDate = startDate
			};
		}

		public override string Url
		{
			get { return "/Accumulation/GetAccumulationDetail"; }
		}
	}
}
