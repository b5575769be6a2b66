/*
 * Sets or clears the favorite state of products through one SetCollectionParameter. Each
 * constructor creates both id lists empty and fills only the list that matches the mall type. The
 * server therefore receives one filled list and one empty list.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Collections;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.MobileApp.Request.Favorite {
	public class ToggleFavoriteRequest : ClientRequest {
		public override string Url{
			get { return "/Collection/SetCollection"; }
		}


		/// <summary>
		/// This is the single-product form. It also sets IsSwitchAgency, which the list form leaves
		/// unset.
		/// </summary>
		public ToggleFavoriteRequest(long productId,bool isFavorite,EMallType mallType,bool isSwitchAgency){
            var data = new SetCollectionParameter {
                IsCollect = isFavorite,
                ProductIds = new List<long>(),
                CreditProductIds = new List<long>(),
                IsSwitchAgency = isSwitchAgency
            };
            // MallProduct ids go into ProductIds, and every other EMallType value goes into
            // CreditProductIds. For example, id 42 with a non-MallProduct type gives ProductIds []
            // and CreditProductIds [42].
            if (mallType == EMallType.MallProduct) {
                data.ProductIds.Add(productId);
            }
            else {
                data.CreditProductIds.Add(productId);
            }
            Data = data;
        }

        public ToggleFavoriteRequest(List<long> productIds, bool isFavorite, EMallType mallType)
        {
            var data = new SetCollectionParameter
            {
                IsCollect = isFavorite,
                ProductIds = new List<long>(),
                CreditProductIds = new List<long>()
            };
            if (mallType == EMallType.MallProduct)
            {
                // AddRange copies the given ids into the new list. If productIds is null, AddRange
                // throws ArgumentNullException.
                data.ProductIds.AddRange(productIds);
            }
            else
            {
                data.CreditProductIds.AddRange(productIds);
            }
            Data = data;
        }
    }
}
