/*
 * Pairs a list of groups with a list of group products; both stay null until assigned.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class GroupAndGroupProductResult
    {
        public List<GroupResult> Groups { get; set; }

        public List<GroupProductResult> GroupProducts { get; set; }
    }
}
