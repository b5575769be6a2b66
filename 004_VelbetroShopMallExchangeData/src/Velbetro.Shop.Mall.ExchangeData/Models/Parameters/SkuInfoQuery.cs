/*
 * Paged SKU search that implements IPageSort itself, with its own page, size, sort and direction.
 * It adds these to the delivery-shop, channel and load options from BaseSkuInfoSelectQuery.
 * Filters cover agency, SKU and product ids, text fields and several nullable flags.
 */
using System.Collections.Generic;
using ValleLia;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class SkuInfoQuery : BaseSkuInfoSelectQuery, IPageSort
    {
        public int Page { get; set; }
        public int Size { get; set; }
        public string Sort { get; set; }
        public SortOrder Direction { get; set; }

        public long AgencyId { get; set; }

        public List<long> SkuIds { get; set; }
        /// <summary>
        /// ProductIds starts as an empty list while SkuIds above starts null.
        /// </summary>
        public List<long> ProductIds { get; set; } = new List<long>();

        public string Name { get; set; }

        public string OwnCode { get; set; }

        public string Barcode { get; set; }

        public bool? IsPriced { get; set; }

        public bool? IsLimitBuy { get; set; }

        public bool? IsGetPoints { get; set; }

        public bool? IsHasPrice { get; set; }

        public bool? IsWarningQuantity { get; set; }

        public bool? IsCostPoints { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool? IsSkuEnable { get; set; }
        
        public int? SpGtQuantityInChannel { get; set; }

        public int PromotionType { get; set; }
        /// <summary>
        /// Takes the maximum from a throwaway PageSort: a new instance sets its own maximum size
        /// and that size is copied here, so both types share one limit.
        /// </summary>
        public void SetMaxPageSize()
        {
            var page = new PageSort();
            page.SetMaxPageSize();
            this.Size = page.Size;
        }
    }
}
