/*
 * Groups three lists from a customer creation: CustomerBaseInfo entries in ErrorDatas and
 * Customers, and long IDs in CustomerIds. None of the lists is initialized.
 */
using System.Collections.Generic;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    public class CreateCustomerResult
    {
        public List<CustomerBaseInfo> ErrorDatas { get; set; }
        public List<long> CustomerIds { get; set; }
        public List<CustomerBaseInfo> Customers { get; set; }
    }
}
