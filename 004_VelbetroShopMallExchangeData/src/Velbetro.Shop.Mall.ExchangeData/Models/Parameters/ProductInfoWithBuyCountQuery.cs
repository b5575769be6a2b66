/*
 * Product info query extended with the customer id for buy counts.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class ProductInfoWithBuyCountQuery : ProductInfoQuery
    {
        public long CustomerId { get; set; }
    }
}
