/*
 * Loads the cart as a ShoppingCarViewModel from /ShoppingCar/List. It sends only the
 * isSwitchAgency flag as Data, the same payload as the cart count request.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Cart
{
    /// <summary>
    /// 获取购物车信息.
    /// </summary>
    public class GetCartDataRequest : ClientRequest<ShoppingCarViewModel>
    {
        public override string Url => "/ShoppingCar/List";

        public  GetCartDataRequest(bool isSwitchAgency)
        {
            Data = isSwitchAgency;
        }
    }
}
