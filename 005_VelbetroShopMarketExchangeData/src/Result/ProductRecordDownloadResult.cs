/*
 * Pairs one product record header with its detail rows. The constructor creates the detail list
 * empty, while ProductRecordResult stays null until set.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    public class ProductRecordDownloadResult
    {
        public ProductRecordDownloadResult() 
        {
            ProductRecordDetailResults = new List<ProductRecordDetailResult>();
        }
        public ProductRecordResult ProductRecordResult { get; set; }

        public List<ProductRecordDetailResult> ProductRecordDetailResults { get; set; }
    }
}
