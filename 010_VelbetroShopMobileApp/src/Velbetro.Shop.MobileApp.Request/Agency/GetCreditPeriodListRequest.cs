/*
 * Requests the credit period list as List<AgencyCreditPeriodResult>. The constructor sets no Data,
 * so the request carries only its Url.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Agency
{
    /// <summary>
    /// 获取账期列表接口
    /// </summary>
    public class GetCreditPeriodListRequest : ClientRequest<List<AgencyCreditPeriodResult>>
    {
        public override string Url => "/Agency/GetCreditPeriods";

        public GetCreditPeriodListRequest()
        {
        }
    }
}
