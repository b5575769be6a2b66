// Part of the stand-in for the shop's back end (not in this code): the endpoints of complaints to the dealer (making
// one, the list by status, one complaint). The rules are the Store's (Store.Complaints.cs).
using System;
using Microsoft.AspNetCore.Builder;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.AgencyComplains;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;

namespace ShopServer
{
    public static partial class ShopServerApp
    {
        private static void MapComplaints(WebApplication app, Store store)
        {
            MapForCustomer<AgencyComplainInfo>(app, store, "/AgencyComplain/CreateAgencyComplain", (customer, info) =>
                Answer(store.CreateComplaint(customer, info?.Content, DateTime.Now), Ok));
            MapForCustomer<AgencyComplainListQuery>(app, store, "/AgencyComplain/GetAgencyComplainList", (customer, query) =>
                Ok(store.GetComplaints(customer, query?.Status ?? 0, query?.Page ?? 0, query?.Size ?? 0)));
            MapForCustomer<long>(app, store, "/AgencyComplain/GetAgencyComplain", (customer, id) =>
            {
                var complaint = store.GetComplaint(customer, id);
                return complaint == null ? Fail("400", "The complaint does not exist.") : Ok(complaint);
            });
        }
    }
}
