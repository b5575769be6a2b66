/*
 * Sends a VoucherAwardQuery, the same query type as GetOwnedVoucherListRequest, to the choose-set
 * path. It is typed to return an EntitySet of VoucherAwardResult.
 */
using ValleLia;
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Models;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Voucher {
	/// <summary>
	/// 可用优惠券集合接口
	/// </summary>
	public class GetVoucherChooseSetRequest : ClientRequest<EntitySet<VoucherAwardResult>> {
		public GetVoucherChooseSetRequest(VoucherAwardQuery query) {
			Data = query;
		}

		public override string Url {
			get { return "/Voucher/GetVoucherChooseSet"; }
		}
	}
}
