/*
 * Paged filter for product templates. It filters by head id, text fields, and brand, variety and
 * classify ids. Nullable flags allow a third, unset state. The IsNeed switches choose which
 * related data to load along with each template.
 */
using System;
using ValleLia;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class ProductTemplateInfoQuery : PageSort
    {
        public long HeadCId { get; set; }

        public string Name { get; set; }

        public String SpecificationName { get; set; }

        public string Code { get; set; }

        public string Barcode { get; set; }

        public string Brand { get; set; }

        /// <summary>
        /// Brand also appears above as free text, so both a brand name and a brand id can be
        /// supplied at once.
        /// </summary>
        public long BrandId { get; set; }

        public long VarietyId { get; set; }

        public long ClassifyId { get; set; }

        public bool? IsDel { get; set; }

        public bool? IsVelbetroJalratro { get; set; }

        public bool? IsSyncable { get; set; }

        public bool IsNeedCategories { get; set; }

        public bool IsNeedProperties { get; set; }

        public bool IsNeedUnit { get; set; }

        public bool IsNeedImgs { get; set; }


        public bool IsNeedSpecifications { get; set; }

        public bool? Enable { get; set; }
    }
}
