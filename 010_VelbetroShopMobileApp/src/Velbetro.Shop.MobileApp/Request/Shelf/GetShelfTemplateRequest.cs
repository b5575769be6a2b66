/*
 * Passes a caller-built MallHomeShelfQuery as Data to the home shelf path. It is typed to return a
 * list of ShelfTemplateModuleViewModel modules.
 */
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Shelfs;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Shelf {
	/// <summary>
	/// 获取货架模板
	/// </summary>
	public class GetShelfTemplateRequest : ClientRequest<List<ShelfTemplateModuleViewModel>> {
		public GetShelfTemplateRequest(MallHomeShelfQuery parameter) {
			Data = parameter;
		}

		public override string Url {
			get { return "/Shelf/HomeShelf"; }
		}
	}
}
