/*
 * Posts a CustomerLoginActiveQueryModel to /Customer/SwitchAgency and reads back one
 * AgencyAssignmentResult. The switch-agency buyer-center request takes the same model type.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Agency
{
    /// <summary>
    /// 切换机构
    /// </summary>
    public class SwitchAgencyAssignmentRequest : ClientRequest<AgencyAssignmentResult>
    {
        public override string Url => "/Customer/SwitchAgency";

        public SwitchAgencyAssignmentRequest(CustomerLoginActiveQueryModel param)
        {
            Data = param;
        }
    }
}
