/*
 * Sends a CustomerQueryModel to /Register/CheckUserNameMultipleLogin. Unlike the plain username
 * check, which declares no result, this request reads back a CustomerBaseResult.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// 检查用户名唯一性接口修改密码状态
    /// </summary>
    public   class CheckUserNameForMultipleLogonRequest : ClientRequest<CustomerBaseResult>
    {
        public override string Url => "/Register/CheckUserNameMultipleLogin";

        public CheckUserNameForMultipleLogonRequest(CustomerQueryModel query)
        {
            Data = query;
        }
    }
}
