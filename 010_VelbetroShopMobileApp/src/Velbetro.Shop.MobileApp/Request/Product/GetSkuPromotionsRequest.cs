/*
 * Fetches promotion descriptions for one SKU. The using alias makes GetSkuPromotionQuery refer to
 * the Mobile type and not to any same-named type in the imported Parameters namespace. The Data
 * built here is therefore the Mobile type, holding SKU, agency and channel ids.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using GetSkuPromotionQuery = Velbetro.Shop.Mobile.ExchangeData.Mall.Data.GetSkuPromotionQuery;

namespace Velbetro.Shop.MobileApp.Request.Product {
	public class GetSkuPromotionsRequest : ClientRequest<List<PromotionDescribeInfoResult>> {
		public override string Url {
			get { return "/Promotion/GetSkuPromotions"; }
		}

		public GetSkuPromotionsRequest(long skuId, long agencyId = 0, long channelId = 0) {
			Data = new GetSkuPromotionQuery
			{
				SkuId = skuId,
                AgencyId = agencyId,
				ChannelId = channelId
			};
		}
	}
}
