using ValleLia;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Accumulations
{
    /// <summary>
    /// A page of the accumulation (reward) activities of the customer.
    /// </summary>
    public class AccumulationListQuery : PageSort
    {
    }
}
