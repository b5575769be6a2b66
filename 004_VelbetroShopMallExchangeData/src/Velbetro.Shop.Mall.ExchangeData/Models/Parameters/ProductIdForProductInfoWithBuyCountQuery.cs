/*
 * Product lookup by id that also carries a customer id; the product id is handed to the base
 * constructor.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class ProductIdForProductInfoWithBuyCountQuery : ProductIdForProductInfoQuery
    {
        public ProductIdForProductInfoWithBuyCountQuery(long productId)
            :base(productId)
        {

        }

        public long CustomerId { get; set; }
    }
}
