/*
 * Fetches order-level promotion descriptions. Agency id, channel id and the agency-switch flag go
 * into a VisitorUserInfo as Data, with defaults of 0, 0 and false.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData;

namespace Velbetro.Shop.MobileApp.Request.Product {
	public class GetOrderPromotionsRequest : ClientRequest<List<PromotionDescribeInfoResult>> {
		public override string Url {
			get { return "/Promotion/GetOrderPromotions"; }
		}

        public GetOrderPromotionsRequest(long agencyId = 0, long channelId = 0,bool isSwitchAgency = false) {
            Data = new VisitorUserInfo {
                AgencyId = agencyId,
                ChannelId = channelId,
                IsSwitchAgency = isSwitchAgency
            };
        }
	}
}
