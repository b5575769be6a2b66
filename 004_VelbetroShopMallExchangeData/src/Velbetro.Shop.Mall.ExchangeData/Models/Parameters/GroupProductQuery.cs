/*
 * Paged, sortable search for the products in a group, filtered by agency and name.
 */
using ValleLia;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class GroupProductQuery : PageSort
    {
        public long GroupId { get; set; }

        public long AgencyId { get; set; }

        public string Name { get; set; }
    }
}
