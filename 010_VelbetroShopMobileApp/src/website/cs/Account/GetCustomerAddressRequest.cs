/*
 * Fetches a customer address list as List<AddressResult> with no payload. The constructor is
 * empty, so only the Url identifies the call.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// 查询客户地址
    /// </summary>
    public class GetCustomerAddressRequest : ClientRequest<List<AddressResult>>
    {
        public override string Url => "/Customer/GetLstCustomerAddressByCustomerId";

        public GetCustomerAddressRequest()
        {
        }
    }
}
