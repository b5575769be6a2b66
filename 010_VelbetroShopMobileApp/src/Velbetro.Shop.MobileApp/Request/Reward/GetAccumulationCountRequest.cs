/*
 * Requests the accumulation count without sending any Data, and is typed to return one
 * AccumulationCountResult.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Reward {
	public class GetAccumulationCountRequest : ClientRequest<AccumulationCountResult> {
		public override string Url {
			get { return "/Accumulation/GetAccumulationCount"; }
		}

        public GetAccumulationCountRequest() {
        }
    }
}
