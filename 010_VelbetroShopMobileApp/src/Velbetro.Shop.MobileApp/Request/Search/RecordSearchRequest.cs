/*
 * Sends one search keyword string as Data to the search path. No typed result is declared.
 */
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Search {
    public class RecordSearchRequest : ClientRequest {
        public RecordSearchRequest(string keyword) {
            Data = keyword;
        }
        public override string Url {
            get { return "/Search/Search"; }
        }
    }
}
