/*
 * Passes a caller-built MiaoshaQueryModel through as Data, and is typed to return an EntitySet of
 * MiaoshaResult items.
 */
using ValleLia;
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Misosha
{
    public class GetMiaoshaSetRequest : ClientRequest<EntitySet<MiaoshaResult>>
    {
        public GetMiaoshaSetRequest(MiaoshaQueryModel queryModel)
        {
            Data = queryModel;
        }
    }
}
