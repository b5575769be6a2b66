/*
 * Carries only a dealer ID for a disbursement management lookup, without a paging base.
 */
using ValleLia;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    public class AgencyDisbursementManagementQueryParameter
    {
        public long AgencyId { get; set; }
    }
}
