/*
 * Changes a cart line's count. Both constructors end with a ChangeCarCountModel stored as Data,
 * and no result type is declared.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;

namespace Velbetro.Shop.MobileApp.Request.Cart
{
    /// <summary>
    /// 修改购物车sku数量
    /// </summary>
    public class ChangeCartCountRequest : ClientRequest
    {
        public override string Url => "/ShoppingCar/ChangeCarCount";

        /// <summary>
        /// Convenience overload: it builds the model from carId and count, then chains to the model
        /// constructor, so Data is assigned in only one place.
        /// </summary>
        public ChangeCartCountRequest(long carId, int count) : this(new ChangeCarCountModel
        {
            CarId = carId,
            Count = count
        })
        {
        }

        public ChangeCartCountRequest(ChangeCarCountModel data)
        {
            Data = data;
        }
    }
}
