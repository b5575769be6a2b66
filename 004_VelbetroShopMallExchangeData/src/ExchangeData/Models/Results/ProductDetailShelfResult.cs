/*
 * Bundles one product with its shelf info for a detail response.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class ProductDetailShelfResult
    {
        public ShelfInfoResult ShelfInfo { get; set; }
        public ProductResult Product { get; set; }
    }
}
