/*
 * Fetches one product. The long constructor fills a ProducInfoQuery from its arguments, with
 * agency and channel defaulting to 0 and the switch flag to false. It then chains to the query
 * constructor, which stores the query as Data.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Shelfs;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.MobileApp.Request.Product {
	public class GetProductRequest : ClientRequest<ProductInfoWithBuyCountResult> {
		public GetProductRequest(long productId,EMallType mallType,long agencyId = 0, long channelId = 0,bool isSwitchAgency = false)
		: this(new ProducInfoQuery {
				ProductId = productId,
				MallType = mallType,
				AgencyId = agencyId,
				ChannelId = channelId,
                IsSwitchAgency = isSwitchAgency
			}) {
		}

		public GetProductRequest(ProducInfoQuery query) {
			Data = query;
		}
		
		public override string Url
		{
			get { return "/Shelf/GetProductInfo"; }
		}
	}
}
