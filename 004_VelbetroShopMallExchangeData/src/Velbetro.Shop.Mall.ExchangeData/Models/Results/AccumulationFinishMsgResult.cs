/*
 * Holds an agency id and a customer id, both zero until set.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class AccumulationFinishMsgResult
    {
        public long AgencyId { get; set; }

        public long CustomerId { get; set; }
    }
}
