using ValleLia;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Accumulations
{
    /// <summary>
    /// A page of the accumulation (reward) activities of the customer in a status.
    /// </summary>
    public class AccumulationListQuery : PageSort
    {
        public EAccumulationCustomerStatus Status { get; set; }
    }
}
