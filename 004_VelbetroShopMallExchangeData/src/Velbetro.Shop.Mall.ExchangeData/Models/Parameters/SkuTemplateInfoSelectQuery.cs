/*
 * Options for loading SKU templates. The base holds the unit and specification flags, and the
 * derived query stores the given SKU id list as passed, unchecked.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class BaseSkuTemplateInfoSelectQuery
    {
        public bool IsNeedUnit { get; set; }

        public bool IsNeedSpecifications { get; set; }
    }

    public class SkuTemplateInfoSelectQuery : BaseSkuTemplateInfoSelectQuery
    {
        public List<long> SkuIds { get; set; }

        public SkuTemplateInfoSelectQuery(List<long> skuIds)
        {
            this.SkuIds = skuIds;
        }
    }
}
