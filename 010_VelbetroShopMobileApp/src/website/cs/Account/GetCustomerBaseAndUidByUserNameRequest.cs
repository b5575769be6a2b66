/*
 * Sends a CustomerQueryModel to /Register/GetCustomerBaseAndUidByUserName and reads a
 * CustomerBaseResult. It uses the same model and result types as the multiple-login username
 * check, but targets another route.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// 通过用户名获取基本信息、uid请求
    /// </summary>
    public class GetCustomerBaseAndUidByUserNameRequest : ClientRequest<CustomerBaseResult>
    {
        public override string Url => "/Register/GetCustomerBaseAndUidByUserName";

        public GetCustomerBaseAndUidByUserNameRequest(CustomerQueryModel query)
        {
            Data = query;
        }
    }
}
