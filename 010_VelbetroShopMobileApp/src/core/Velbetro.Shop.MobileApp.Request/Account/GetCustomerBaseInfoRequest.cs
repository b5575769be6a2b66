/*
 * Requests a CustomerBaseResult from /Account/GetCustomerBaseInfo. The constructor's only
 * argument, the isSwitchAgency flag, becomes Data and is the request's whole payload.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// 获取客户基本信息
    /// </summary>
    public class GetCustomerBaseInfoRequest : ClientRequest<CustomerBaseResult>
    {
        public override string Url => "/Account/GetCustomerBaseInfo";

        public  GetCustomerBaseInfoRequest(bool isSwitchAgency)
        {
            Data = isSwitchAgency;
        }
    }
}
