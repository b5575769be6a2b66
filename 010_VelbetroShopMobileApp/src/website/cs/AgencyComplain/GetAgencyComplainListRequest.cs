/*
 * Requests one page of agency complaints. The page number, status filter and page size go into an
 * AgencyComplainListQuery, and the reply is an EntitySet of AgencyComplainResult.
 */
using ValleLia;
using ValleLia.Api.Client;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.AgencyComplains;
using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Results;


namespace Velbetro.Shop.MobileApp.Request.AgencyComplain
{
    /// <summary>
    /// 机构投诉记录列表接口
    /// </summary>
    public class GetAgencyComplainListRequest : ClientRequest<EntitySet<AgencyComplainResult>>
    {
        public override string Url => "/AgencyComplain/GetAgencyComplainList";

        /// <param name="size">items of per page</param>
        public   GetAgencyComplainListRequest(int page, EComplainProgressStatus status, int size)
        {
            // The argument order is page, status, size. For example, (2, status, 10) sets Page to
            // 2, Status to that status and Size to 10 in the query.
            var query = new AgencyComplainListQuery
            {
                Page=page,
                Status= status,
                Size        = size
            };
            Data = query;
        }
    }
}
