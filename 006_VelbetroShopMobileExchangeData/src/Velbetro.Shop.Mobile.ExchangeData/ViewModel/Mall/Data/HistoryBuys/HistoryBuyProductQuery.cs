using ValleLia;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data.HistoryBuys
{
    /// <summary>
    /// A page of the products the customer bought before.
    /// </summary>
    public class HistoryBuyProductQuery : PageSort
    {
    }
}
