/*
 * Sends a caller-built VoucherAwardParameter as Data to the award-creation path, and is typed to
 * return a plain CommonResult.
 */
using Velbetro.Shop.Base.Models;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Voucher {
	/// <summary>
	/// 领取代金券接口
	/// </summary>
	public class CreateVoucherAwardRequest : ClientRequest<CommonResult> {
		public CreateVoucherAwardRequest(VoucherAwardParameter parameter) {
			Data = parameter;
		}

		public override string Url {
			get { return "/Voucher/CreateVoucherAward"; }
		}
	}
}
