/*
 * Returns the same BuyerCenterViewModel as the plain buyer-center request, but posts to the
 * switch-agency route. The payload is a CustomerLoginActiveQueryModel, stored exactly as passed.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mobile.ExchangeData.User;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// 切换代理商后获取个人中心信息
    /// </summary>
    public class CenterInfoSwitchAgencyRequest : ClientRequest<BuyerCenterViewModel>
    {
        public override string Url => "/Customer/BuyerCenterOnSwitchAgency";

        public CenterInfoSwitchAgencyRequest(CustomerLoginActiveQueryModel model)
        {
            Data = model;
        }
    }
}
