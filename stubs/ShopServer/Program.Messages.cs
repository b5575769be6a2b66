// Part of the stand-in for the shop's back end (not in this code): the endpoints of notices (a page of them, marking
// them read) and of the history of push messages. The rules are the Store's (Store.Messages.cs).
using System.Collections.Generic;
using Microsoft.AspNetCore.Builder;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;

namespace ShopServer
{
    public static partial class ShopServerApp
    {
        private static void MapMessages(WebApplication app, Store store)
        {
            MapForCustomer<int>(app, store, "/Customer/NoticeListAjax", (customer, page) => Ok(store.GetNoticePage(customer, page)));
            MapForCustomer<List<long>>(app, store, "/Customer/ReadNotice", (customer, ids) => Answer(store.ReadNotices(customer, ids), Ok));
            MapForCustomer<FirebaseMessageQueryModel>(app, store, "/Customer/FirebaseMessageList", (customer, query) =>
                Ok(store.GetPushMessages(customer, query ?? new FirebaseMessageQueryModel())));
        }
    }
}
