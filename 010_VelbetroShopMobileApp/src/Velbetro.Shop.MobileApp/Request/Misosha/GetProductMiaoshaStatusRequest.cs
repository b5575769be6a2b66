/*
 * Checks a batch of SKU ids. The constructor combines the id list with a VisitorUserInfo holding
 * agency and channel ids (0 when omitted) into a MiaoshaProductQuery. The request is typed to
 * return a list of MiaoshaProductResult.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.Mobile.ExchangeData;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Misosha {
	public class GetProductMiaoshaStatusRequest : ClientRequest<List<MiaoshaProductResult>> {
		public GetProductMiaoshaStatusRequest(List<long> skus,long agencyId = 0,long channelId = 0) {
			Data = new MiaoshaProductQuery {
				SkuIds = skus,
				Visitor = new VisitorUserInfo {
					AgencyId = agencyId,
					ChannelId = channelId
				}
			};
		}

		public override string Url { get { return "Miaosha/CheckSkus"; } }
	}
}
