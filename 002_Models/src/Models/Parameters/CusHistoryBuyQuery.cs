/*
 * Extends PageSort with agency, channel and customer id filters for a customer's purchase history
 * query.
 */
using ValleLia;
using Velbetro.Shop.Analysis.ExchangeData.Models.Results;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class CusHistoryBuyQuery : PageSort
    {
        public long AgencyId { get; set; }

        public long ChannelId { get; set; }

        public long CustomerId { get; set; }
    }
}
