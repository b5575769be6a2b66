/*
 * Selects several product templates by id. The constructor stores the caller's list as given,
 * without a null or empty check, so later edits to that list show through here.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class ProductTemplateIdListForProductTemplateInfoQuery : BaseProductTemplateAndSkuSelectQuery
    {
        public List<long> ProductTemplateIdList { get; set; }

        public ProductTemplateIdListForProductTemplateInfoQuery(List<long> productTemplateIdList)
        {
            this.ProductTemplateIdList = productTemplateIdList;
        }
    }
}
