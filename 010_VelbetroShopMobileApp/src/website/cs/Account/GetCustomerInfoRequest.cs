/*
 * Fetches an AppUserInfo from /Account/GetAppUserInfo. The constructor is empty and sets no Data.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.WX.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// 获取用户信息
    /// </summary>
    public class GetCustomerInfoRequest : ClientRequest<AppUserInfo>
    {
        public override string Url => "/Account/GetAppUserInfo";

        public GetCustomerInfoRequest()
        {
           
        }
    }
}
