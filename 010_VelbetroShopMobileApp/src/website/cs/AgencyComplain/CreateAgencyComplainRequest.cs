/*
 * Sends the AgencyComplainInfo, as given, to /AgencyComplain/CreateAgencyComplain. The untyped
 * base declares no result.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;


namespace Velbetro.Shop.MobileApp.Request.AgencyComplain
{
    /// <summary>
    /// 生成机构投诉
    /// </summary>
    public class CreateAgencyComplainRequest : ClientRequest
    {
        public override string Url => "/AgencyComplain/CreateAgencyComplain";

        public   CreateAgencyComplainRequest(AgencyComplainInfo info)
        {
            Data = info;
        }
    }
}
