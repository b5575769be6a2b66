using ValleLia;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Collections
{
    /// <summary>
    /// A page of the products the customer collected in a mall.
    /// </summary>
    public class CollectionListQuery : PageSort
    {
        public EMallType MallType { get; set; }
    }
}
