/*
 * Fetches one entry by id. The constructor wraps the id in a GetMiaoshaByIdQueryModel as Data, and
 * the request is typed to return a MiaoshaViewModel.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Misosha {
	public class GetMiaoshaByIdRequest : ClientRequest<MiaoshaViewModel> {
		
		public GetMiaoshaByIdRequest(long id)
		{
			this.Data = new GetMiaoshaByIdQueryModel()
						{
							Id = id
						};
		}
		public override string Url {
			get { return "Miaosha/GetMiaosha"; }
		}
	}
}
