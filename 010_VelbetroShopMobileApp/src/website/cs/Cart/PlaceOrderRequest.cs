/*
 * Places an order from an AddProductToCar payload and reads a long. PlaceOrderMiaoshaRequest
 * inherits this constructor and swaps only the Url.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.MobileApp.Request.Cart
{
    /// <summary>
    /// 生成订单
    /// </summary>
    public class PlaceOrderRequest : ClientRequest<long>
    {
        public override string Url => "/ShoppingCar/Buy";

        /// <inheritdoc />
        public PlaceOrderRequest(AddProductToCar data)
        {
            Data = data;
        }
    }
}
