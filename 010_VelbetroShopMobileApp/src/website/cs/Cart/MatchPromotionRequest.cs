/*
 * Sends an AddProductToCar to /ShoppingCar/GetSkusProms and reads a ShoppingCarProm. The
 * adding-to-cart and order requests use the same payload type.
 */
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Cart
{
    /// <summary>
    /// 获取促销信息
    /// </summary>
    public class MatchPromotionRequest : ClientRequest<ShoppingCarProm>
    {
        public override string Url => "/ShoppingCar/GetSkusProms";

        /// <inheritdoc />
        public MatchPromotionRequest(AddProductToCar data)
        {
            Data = data;
        }
    }
}
