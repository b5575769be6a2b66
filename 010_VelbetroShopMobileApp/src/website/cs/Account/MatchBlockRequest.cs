/*
 * Sends a PositionParam, holding coordinates and two ids, as Data to /Register/MatchBlock and
 * reads the reply as a List<BlockResult>.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// Payload for the block match. Longitude and Latitude are doubles and AgencyId and
    /// DeliveryShopId are longs; all four default to zero if not set.
    /// </summary>
    public class PositionParam
    {
        public double Longitude { get; set; }

        public double Latitude { get; set; }

        public long AgencyId { get; set; }

        public long DeliveryShopId { get; set; }
    }

    /// <summary>
    /// 获取市场信息
    /// </summary>
    public class MatchBlockRequest : ClientRequest<List<BlockResult>>
    {
        public override string Url => "/Register/MatchBlock";

        public MatchBlockRequest(PositionParam positionParam)
        {
            Data = positionParam;
        }
    }
}
