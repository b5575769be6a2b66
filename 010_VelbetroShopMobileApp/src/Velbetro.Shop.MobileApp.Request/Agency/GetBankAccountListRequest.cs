/*
 * Requests a list of AgencyBankAccountResult from /Agency/GetBankAccounts. The only payload is the
 * isSwitchAgency flag, which the constructor stores as Data.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Agency
{
    /// <summary>
    /// 获取机构银行账户列表接口
    /// </summary>
    public class GetBankAccountListRequest : ClientRequest<List<AgencyBankAccountResult>>
    {
        public override string Url => "/Agency/GetBankAccounts";

        public GetBankAccountListRequest(bool isSwitchAgency)
        {
            Data = isSwitchAgency;
        }
    }
}
