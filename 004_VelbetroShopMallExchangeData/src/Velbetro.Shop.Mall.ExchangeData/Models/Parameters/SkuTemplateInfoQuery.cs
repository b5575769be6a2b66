/*
 * Paged SKU template search by name, code, barcode and head id. ProductTemplateIds is a public
 * field that starts empty.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class SkuTemplateInfoQuery:ValleLia.PageSort
    {
        public string Name { get; set; }

        public string Code { get; set; }

        public string Barcode { get; set; }

        public long HeadCId { get; set; }

        public List<long> ProductTemplateIds = new List<long>();
    }
}
