/*
 * Splits product collections into normal and point lists, each item a
 * ProductInfoWithBuyCountResult.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class ProductCollectionInfoResult
    {
        public List<ProductInfoWithBuyCountResult> NormalProductCollections { get; set; }

        public List<ProductInfoWithBuyCountResult> PointProductCollections { get; set; }
    }
}
