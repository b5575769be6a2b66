/*
 * Sends a VoucherDetailParameter as Data to the release detail path, and is typed to return one
 * VoucherAwardResult.
 */
using ValleLia.Api.Client;

using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Voucher {
	public class GetVoucherReleaseDetailRequest : ClientRequest<VoucherAwardResult> {
		public GetVoucherReleaseDetailRequest(VoucherDetailParameter parameter) {
			Data = parameter;
		}

		public override string Url {
			get { return "/Voucher/GetVoucherReleaseDetail"; }
		}
	}
}
