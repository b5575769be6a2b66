/*
 * Asks /Customer/BuyerCenter for a BuyerCenterViewModel. The given EMallType value is stored alone
 * as Data, so the mall type is the only input.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mobile.ExchangeData.User;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// 获取个人中心信息
    /// </summary>
    public class CenterInfoRequest : ClientRequest<BuyerCenterViewModel>
    {
        public override string Url => "/Customer/BuyerCenter";

        public CenterInfoRequest(EMallType mallType)
        {
            Data = mallType;
        }
    }
}
