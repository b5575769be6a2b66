/*
 * Sends a VoucherTabCountParameter as Data to the shop voucher count path, and is typed to return
 * one VoucherCountResult.
 */
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Voucher {
	/// <summary>
	/// 获取各分类优惠券数量接口
	/// </summary>
	public class GetShopVoucherCountRequest : ClientRequest<VoucherCountResult> {
		public GetShopVoucherCountRequest(VoucherTabCountParameter parameter) {
			Data = parameter;
		}

		public override string Url {
			get { return "/Voucher/GetShopVoucherCount"; }
		}
	}
}
