/*
 * Checks whether a product is a favorite for a mall type. ProductId and MallType are stored as
 * properties and also copied into the CollectionQuery Data, which additionally carries the
 * agency-switch flag.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Collections;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.MobileApp.Request.Favorite {
	public class GetProductCollectionRequest : ClientRequest<ProductCollectionResult>{

		public long ProductId { get; set; }
		public EMallType MallType { get; set; }

		public GetProductCollectionRequest(long productId,EMallType mallType,bool isSwitchAgency) {
			ProductId = productId;
			MallType = mallType;
			Data = new CollectionQuery() {
				ProductId = productId,
				MallType = mallType,
			    IsSwitchAgency = isSwitchAgency
			};
		}

		public override string Url{
			get { return "/Collection/GetCollection"; }
		}

		/// <summary>
		/// Only productId and the int value of MallType are added here. This override does not call
		/// base.SetParameters, so the base class adds nothing.
		/// </summary>
		public override void SetParameters(IRequestDictionary parameters){
			parameters.Add("productId",ProductId);
			parameters.Add("mallType",(int)MallType);
		}
	}
}
