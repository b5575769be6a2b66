/*
 * Gets the cart count as an int. The isSwitchAgency flag is the only payload.
 */
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Cart
{
    /// <summary>
    /// 获取购物车数量
    /// </summary>
    public class GetCartCountRequest : ClientRequest<int>
    {
        public override string Url => "/ShoppingCar/GetShoppingCarCount";

        public   GetCartCountRequest(bool isSwitchAgency)
        {
            Data = isSwitchAgency;
        }
    }
}
