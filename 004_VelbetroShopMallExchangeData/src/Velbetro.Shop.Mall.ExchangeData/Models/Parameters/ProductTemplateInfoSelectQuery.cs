/*
 * Options for loading product templates by id. The base class holds flags for categories,
 * properties and images, and the derived query stores the given product id list as passed, with no
 * check.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class BaseProductTemplateInfoSelectQuery
    {
        public bool IsNeedCategories { get; set; }

        public bool IsNeedProperties { get; set; }

        public bool IsNeedImgs { get; set; }
    }

    public class ProductTemplateInfoSelectQuery : BaseProductTemplateInfoSelectQuery
    {
        public List<long> ProductIds { get; set; }

        public ProductTemplateInfoSelectQuery(List<long> productIds)
        {
            this.ProductIds = productIds;
        }
    }
}
