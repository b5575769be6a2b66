/*
 * Fetches one promotion product. The full constructor sets the promotion, head, branch, agency and
 * channel ids. The one-argument form sets only PromotionId and leaves the other query fields
 * unset.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;

namespace Velbetro.Shop.MobileApp.Request.Shelf {
	/// <summary>
	/// 获取单个优惠商品接口
	/// </summary>
	public class GetOnePromotionProductRequest : ClientRequest<GetOnePromotionProductModel> {
		public override string Url {
			get { return "/Promotion/GetOnePromotionProduct"; }
		}

		public GetOnePromotionProductRequest(long promotionId, long headCid, long branchCid,long agencyId, long channelId) {
			Data = new GetOnePromotionProductQuery {
				PromotionId = promotionId,
				HeadCId = headCid,
				BranchCId = branchCid,
				AgencyId = agencyId,
				ChannelId = channelId
			};
		}

		public GetOnePromotionProductRequest(long promotionId) {
			Data = new GetOnePromotionProductQuery { PromotionId = promotionId };
		}
	}
}
