/*
 * Passes a VoucherReleaseQuery as Data to the available-release list path, and is typed to return
 * an EntitySet of VoucherReleaseResult items.
 */
using ValleLia;
using Velbetro.Shop.Mall.ExchangeData.Models;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Voucher {
	/// <summary>
	/// 可领取的优惠券列表接口
	/// </summary>
	public class GetAvailableReleaseListRequest : ClientRequest<EntitySet<VoucherReleaseResult>> {
		public GetAvailableReleaseListRequest(VoucherReleaseQuery query) {
			Data = query;
		}

		public override string Url {
			get { return "/Voucher/GetAvailableReleaseList"; }
		}
	}
}
