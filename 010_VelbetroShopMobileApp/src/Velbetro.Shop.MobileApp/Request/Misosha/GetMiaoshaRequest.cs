/*
 * The URL is built from FilterType, so this one class can target several paths. The request sends
 * a VisitorUserInfo with agency and channel ids.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData;

namespace Velbetro.Shop.MobileApp.Request.Misosha {
	public class GetMiaoshaRequest : ClientRequest<MiaoshaViewModel> {
	    public GetMiaoshaRequest(string filterType = "Underway",
            long agencyId=0,long channelId =0) {
	        FilterType = filterType;
	        // When agencyId and channelId are not given, both are sent as 0.
	        this.Data = new VisitorUserInfo
	        {
	            AgencyId = agencyId,
	            ChannelId = channelId
	        };
	    }
	    /// <summary>
	    /// FilterType is appended to the prefix. For example, the default value gives
	    /// "Miaosha/Underway".
	    /// </summary>
	    public override string Url => "Miaosha/" + FilterType;
	    public string FilterType { get; }
	}
}
