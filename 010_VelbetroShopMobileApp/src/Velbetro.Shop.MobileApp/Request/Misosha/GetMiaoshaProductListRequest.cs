/*
 * Passes a caller-built MiaoshaProductQueryModel straight through as Data, and is typed to return
 * an EntitySet of MiaoshaProductViewModel items from the product list path.
 */
using ValleLia;
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Misosha
{
    public class GetMiaoshaProductListRequest : ClientRequest<EntitySet<MiaoshaProductViewModel>>
    {
	    public GetMiaoshaProductListRequest(MiaoshaProductQueryModel queryModel) {
	        Data = queryModel;
	    }
	    public override string Url {
            get { return "Miaosha/GetProductList"; }
        }
    }
}
