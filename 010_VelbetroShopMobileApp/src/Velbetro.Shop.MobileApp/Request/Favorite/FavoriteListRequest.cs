/*
 * Fetches a page of favorited products for one mall type. The mall type travels twice: inside the
 * CollectionListQuery Data, and as a separate mallType parameter added in SetParameters.
 */
using ValleLia;
using ValleLia.Api.Client;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Collections;
using Velbetro.Shop.Mall.ExchangeData.Models;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.MobileApp.Request.Favorite {
	public class FavoriteListRequest : ClientRequest<EntitySet<ProductInfoWithBuyCountResult>> {
		
		/// <summary>
		/// The mall type is kept in a field because SetParameters runs after construction and needs
		/// it to add the mallType parameter.
		/// </summary>
		private EMallType _mallType;

		public FavoriteListRequest(EMallType mallType,int page = 0){
			_mallType = mallType;
			Data = new CollectionListQuery
			{
                MallType = mallType,
                Page = page
			};
		}
		public override string Url{
			get { return "/Collection/GetCollectionProductList"; }
		}

		public override void SetParameters(IRequestDictionary parameters){
			// The enum is added as its int value, and this happens before the base class adds its
			// own parameters.
			parameters.Add("mallType", (int)_mallType);
			base.SetParameters(parameters);
		}
	}
}
