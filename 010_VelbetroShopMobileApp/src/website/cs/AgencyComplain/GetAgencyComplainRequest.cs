/*
 * Fetches one AgencyComplainResult from /AgencyComplain/GetAgencyComplain. The long id passed in
 * is the only payload and is stored directly as Data.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Results;


namespace Velbetro.Shop.MobileApp.Request.AgencyComplain
{
    /// <summary>
    /// 机构投诉详情接口
    /// </summary>
    public class GetAgencyComplainRequest : ClientRequest<AgencyComplainResult>
    {
        public override string Url => "/AgencyComplain/GetAgencyComplain";

        public   GetAgencyComplainRequest(long id)
        {
            Data = id;
        }
    }
}
