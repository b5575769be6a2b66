/*
 * Sends a VoucherAwardQuery to the owned-voucher list path and is typed to return a plain List of
 * VoucherAwardResult. GetVoucherChooseSetRequest returns the same items wrapped in an EntitySet.
 */
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Voucher {
	/// <summary>
	/// 获取所拥有的优惠券列表
	/// </summary>
	public class GetOwnedVoucherListRequest : ClientRequest<List<VoucherAwardResult>> {
		public GetOwnedVoucherListRequest(VoucherAwardQuery query) {
			Data = query;
		}

		public override string Url {
			get { return "Voucher/GetOwnedVoucherList"; }
		}
	}
}
