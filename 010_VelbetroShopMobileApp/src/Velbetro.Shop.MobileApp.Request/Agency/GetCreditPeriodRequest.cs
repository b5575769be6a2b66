/*
 * Fetches one AgencyCreditPeriodResult from /Agency/GetCreditPeriod. The long id passed to the
 * constructor is the whole payload.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Agency
{
    /// <summary>
    /// 获取账期接口
    /// </summary>
    public class GetCreditPeriodRequest : ClientRequest<AgencyCreditPeriodResult>
    {
        public override string Url => "/Agency/GetCreditPeriod";

        public GetCreditPeriodRequest(long id)
        {
            Data = id;
        }
    }
}
