/*
 * Reads a CustomerBaseExtensions from /ShoppingCar/GetTimeWarningForOrder. The isSwitchAgency flag
 * is the whole payload.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Cart
{
    /// <summary>
    /// 获取生单时间限制提示
    /// </summary>
    public class GetTimeWarningRequest : ClientRequest<CustomerBaseExtensions>
    {
        public override string Url => "/ShoppingCar/GetTimeWarningForOrder";

        public   GetTimeWarningRequest(bool isSwitchAgency)
        {
            Data = isSwitchAgency;
        }
    }
}
