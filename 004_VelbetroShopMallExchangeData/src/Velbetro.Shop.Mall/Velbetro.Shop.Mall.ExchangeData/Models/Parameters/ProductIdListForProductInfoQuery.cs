/*
 * Query for several products by an id list, inheriting the shared product-and-SKU selection
 * options.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 根据产品ID列表的产品信息查询
    /// </summary>
    public class ProductIdListForProductInfoQuery : BaseProductAndSkuSelectQuery
    {
        public ProductIdListForProductInfoQuery(List<long> productIdList)
        {
            // Stores the caller's list reference without checking it, so later changes to that
            // list show up in the query.
            ProductIdList = productIdList;
        }
        /// <summary>
        /// 产品ID列表
        /// </summary>
        public List<long> ProductIdList { get; set; }
        /// <summary>
        /// 是否获取SKU样式信息
        /// </summary>
        public bool? IsSkuEnable { get; set; }
    }
}
