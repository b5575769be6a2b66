// Part of the stand-in for the shop's back end (not in this code): the purchase history endpoint.
using Microsoft.AspNetCore.Builder;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.HistoryBuys;

namespace ShopServer
{
    public static partial class ShopServerApp
    {
        private static void MapShopping(WebApplication app, Store store)
        {
            MapForCustomer<HistoryBuyProductQuery>(app, store, "/HistoryBuy/GetHistoryProductList", (customer, query) =>
                Ok(store.GetHistoryProducts(customer, query?.Page ?? 0, query?.Size ?? 0)));
        }
    }
}
