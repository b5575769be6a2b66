/*
 * Uploads one file. The two-argument constructor wraps a name and base64 content in an
 * UploadFileInfo and chains to the second constructor, which stores that object as Data. The
 * response is typed as a long.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mobile.ExchangeData.User;

namespace Velbetro.Shop.MobileApp.Request.Common {
	/// <summary>
	/// 上传文件
	/// </summary>
	public class UploadFileRequest : ClientRequest<long> {
		public UploadFileRequest(string name,string base64Content)
			: this(new UploadFileInfo {
				FileName = name,
				FileBase64 = base64Content
			}) {
		}

		public UploadFileRequest(UploadFileInfo fileInfo) {
			Data = fileInfo;
		}


		public override string Url {
			get { return "/Common/UploadImg"; }
		}
	}
}
