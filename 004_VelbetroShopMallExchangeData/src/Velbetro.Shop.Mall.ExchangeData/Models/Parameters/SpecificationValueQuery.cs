/*
 * Paged search for the values of one specification, filtered by name.
 */
using ValleLia;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class SpecificationValueQuery : PageSort
    {
        public long SpecificationId { get; set; }

        public string Name { get; set; }
    }
}
