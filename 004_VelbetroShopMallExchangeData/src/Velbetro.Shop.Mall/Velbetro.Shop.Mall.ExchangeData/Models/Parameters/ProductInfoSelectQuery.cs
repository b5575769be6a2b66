/*
 * Product query that requires at least one product id, inheriting the shared product-selection
 * options.
 */
using System;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 产品信息查询参数类
    /// </summary>
    public class ProductInfoSelectQuery : BaseProductInfoSelectQuery
    {
        public ProductInfoSelectQuery(List<long> productIds)
        {
            // Null and empty lists are rejected at construction, but the public setter can still
            // replace the list later.
            if (productIds == null) throw new ArgumentNullException(nameof(productIds));
            if (productIds.Count == 0) throw new ArgumentException(nameof(productIds));

            ProductIds = productIds;
        }

        /// <summary>
        /// 获取或设置产品Id集合
        /// </summary>
        public List<long> ProductIds { get; set; }
    }
}
