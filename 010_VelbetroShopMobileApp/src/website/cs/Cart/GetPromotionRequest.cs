/*
 * GetSkuPromotionRequest fetches the promotions of one SKU as a list of
 * PromotionDescribeInfoResult. Its constructor wraps the given Id in a GetSkuPromotionQuery as
 * SkuId, rather than sending the bare number.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;

namespace Velbetro.Shop.MobileApp.Request.Cart
{
    public class GetSkuPromotionRequest : ClientRequest<List<PromotionDescribeInfoResult>>
    {
        /// <inheritdoc />
        public override string Url => "/Promotion/GetSkuPromotions";

        /// <inheritdoc />
        public GetSkuPromotionRequest(long Id)
        {
            Data = new GetSkuPromotionQuery
            {
                SkuId = Id
            };
        }
    }
}
