/*
 * Extends the shelf banner template with images keyed by long IDs, agency names as one string, and
 * an agency count held as a string.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Templates;

    public class ShelfBannerResult : ShelfBannerTemplate
    {
        public Dictionary<long, string> Images { get; set; }
        public string AgencyNames { get; set; }
        public string AgencyCount { get; set; }
    }
}
