/*
 * Fetches saved search keywords as a list of strings from the search-log path. It sends no Data.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Search {
    public class GetSearchLogRequest : ClientRequest<List<string>> {
        public override string Url {
            get { return "/Search/GetMySearchLog"; }
        }
        public GetSearchLogRequest() {
        }
    }
}
