/*
 * PlaceOrderMiaoshaRequest reuses PlaceOrderRequest's constructor and long result. Only the Url
 * changes, to /ShoppingCar/MiaoshaBuy.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.MobileApp.Request.Cart
{
    /// <summary>
    /// 生成秒杀订单
    /// </summary>
    public class PlaceOrderMiaoshaRequest : PlaceOrderRequest
    {
        public override string Url => "/ShoppingCar/MiaoshaBuy";

        /// <inheritdoc />
        public PlaceOrderMiaoshaRequest(AddProductToCar data) : base(data)
        {
        }
    }
}
