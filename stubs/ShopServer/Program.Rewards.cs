// Part of the stand-in for the shop's back end (not in this code): the endpoints of purchase rewards (the periods by
// status and their counts, a period's details) and of points (the overview and the movements by type). The rules are
// the Store's (Store.Rewards.cs).
using System;
using Microsoft.AspNetCore.Builder;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Accumulations;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;

namespace ShopServer
{
    public static partial class ShopServerApp
    {
        private static void MapRewards(WebApplication app, Store store)
        {
            MapForCustomer<AccumulationListQuery>(app, store, "/Accumulation/GetAccumulationList", (customer, query) =>
                Ok(store.GetAccumulations(customer, query ?? new AccumulationListQuery(), DateTime.Now)));
            MapForCustomer<object>(app, store, "/Accumulation/GetAccumulationCount", (customer, _) => Ok(store.GetAccumulationCount(customer, DateTime.Now)));
            MapForCustomer<AccumulationQuery>(app, store, "/Accumulation/GetAccumulationDetail", (customer, query) =>
            {
                var detail = store.GetAccumulationDetail(customer, query?.Id ?? 0, query?.StartDate ?? DateTime.Now);
                return detail == null ? Fail("400", "The reward does not exist.") : Ok(detail);
            });

            MapForCustomer<object>(app, store, "/Customer/CreditList", (customer, _) => Ok(store.GetCreditOverview(customer)));
            MapForCustomer<CreditRecordQueryModel>(app, store, "/Customer/CreditListAjax", (customer, query) =>
                Ok(store.GetCredits(customer, query ?? new CreditRecordQueryModel())));
        }
    }
}
