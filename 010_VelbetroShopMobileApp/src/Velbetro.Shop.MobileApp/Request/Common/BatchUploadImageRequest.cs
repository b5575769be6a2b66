/*
 * Sends a list of UploadFileInfo entries as Data to the batch image upload path, and is typed to
 * return a list of UploadFileResult.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.Mobile.ExchangeData.User;

namespace Velbetro.Shop.MobileApp.Request.Common {
	public class BatchUploadImageRequest : ClientRequest<List<UploadFileResult>> {
		public BatchUploadImageRequest(List<UploadFileInfo> files) {
			Data = files;
		}

		public override string Url {
			get { return "/Common/MutipulUploadImg"; }
		}
	}
}
