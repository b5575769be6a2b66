/*
 * Sends a RemoveCartProductModel as Data to /ShoppingCar/DeleteProduct. No result type is
 * declared.
 */
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Cart
{
    /// <summary>
    /// 从购物车中删除sku.
    /// </summary>
    public class RemoveCartProductsRequest : ClientRequest
    {
        public override string Url => "/ShoppingCar/DeleteProduct";

        public RemoveCartProductsRequest(RemoveCartProductModel model)
        {
            Data = model;
        }
    }
}
