/*
 * Pairs a total record count with a list of CustomerResult entries.
 */
using Velbetro.Shop.User.ExchangeData.Models.Results;
using System.Collections.Generic;

namespace Velbetro.Shop.Mobile.ExchangeData.User
{
    public class ShopListViewModel
    {
        public int TotalRecords { get; set; }

        public List<CustomerResult> Customers { get; set; }
    }
}
