/*
 * Selects products by a list of SKU ids, which the constructor stores as given with no null or
 * empty check.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class SkuIdListForProductInfoQuery : BaseProductAndSkuSelectQuery
    {
        public List<long> SkuIdList { get; set; }

        public SkuIdListForProductInfoQuery(List<long> skuIdList)
        {
            this.SkuIdList = skuIdList;
        }
    }
}
