/*
 * Lists agency assignments as List<AgencyAssignmentResult>. The request carries no Data, so the
 * constructor body is empty and the Url alone defines the call.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Agency
{
    /// <summary>
    /// 查询客户分配机构列表 包括品牌库和客户列表的机构
    /// </summary>
    public class GetListCustomerAssignmentRequest : ClientRequest<List<AgencyAssignmentResult>>
    {
        public override string Url => "/Customer/GetAgencyAssignmentList";

        public GetListCustomerAssignmentRequest()
        {
          
        }
    }
}
