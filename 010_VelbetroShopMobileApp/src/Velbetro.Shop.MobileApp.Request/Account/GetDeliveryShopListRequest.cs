/*
 * Request typed to return a list of DeliveryShopResult for a given agency id.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    public class GetDeliveryShopListRequest : ClientRequest<List<DeliveryShopResult>>
    {
        /// <inheritdoc />
        public GetDeliveryShopListRequest(long agencyId)
        {
            // The id itself is the payload, not wrapped in an object.
            Data = agencyId;
        }

        /// <inheritdoc />
        public override string Url => "/Customer/GetSalesmanQrcodeDeliveryShops";
    }
}
