/*
 * Filters resource groups by head, branch and agency ids, name and remark, on top of PageSort.
 */
using ValleLia;

namespace Velbetro.Shop.WX.ExchangeData.Models.Parameters
{
    public class ResourceGroupQueryModel : PageSort
    {
        public long HeadCId { get; set; }

        public long BranchCId { get; set; }

        public long AgencyId { get; set; }

        public string Name { get; set; }

        public string Remark { get; set; }
    }
}
