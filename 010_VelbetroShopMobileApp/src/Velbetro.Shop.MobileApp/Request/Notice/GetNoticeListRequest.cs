/*
 * Holds two notice requests. One sends a bare page number to fetch a page of notices; the other
 * marks notices as read by id.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Notice {
	public class GetNoticeListRequest : ClientRequest<List<NoticeRecordResult>> {
		public override string Url {
			get { return "/Customer/NoticeListAjax"; }
		}


		public GetNoticeListRequest(int page) {
            Data = page;
		}
	}

    public class ReadNoticesRequest : ClientRequest{
	    public override string Url
	    {
	        get { return "/Customer/ReadNotice"; }
	    }

	    /// <summary>
	    /// This constructor wraps the single id in a one-element list and chains to the list form,
	    /// so both forms send the same Data shape.
	    /// </summary>
	    public ReadNoticesRequest(long id) : this(new List<long> {id}) {
	    }

	    public ReadNoticesRequest(List<long> ids) {
	        Data = ids;
	    }
	}
}
