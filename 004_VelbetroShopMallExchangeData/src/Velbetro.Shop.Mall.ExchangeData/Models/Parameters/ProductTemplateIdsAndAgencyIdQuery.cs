/*
 * Query by product template ids and an agency id; the constructor starts the id list empty so
 * callers can add ids directly.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class ProductTemplateIdsAndAgencyIdQuery
    {
        public List<long> ProductTemplateIds { get; set; }

        public long AgencyId { get; set; }

        public ProductTemplateIdsAndAgencyIdQuery()
        {
            this.ProductTemplateIds = new List<long>();
        }
    }
}
