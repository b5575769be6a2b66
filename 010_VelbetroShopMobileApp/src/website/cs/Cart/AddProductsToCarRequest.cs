/*
 * Sends an AddProductToCar as Data to /ShoppingCar/AddProduct and reads an int reply.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.MobileApp.Request.Cart
{
    /// <summary>
    /// 将商品加入购物车
    /// </summary>
    public class AddProductsToCarRequest : ClientRequest<int>
    {
        public override string Url => "/ShoppingCar/AddProduct";

        /// <inheritdoc />
        public AddProductsToCarRequest(AddProductToCar data)
        {
            Data = data;
        }
    }
}
