/*
 * Holds the filter for the stock detail lines of one store record. IsWarning is nullable, so null
 * is kept apart from false.
 */
using System;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    public class ShopStoreDetailQueryParameter : PageSort
    {
        public long ShopStoreId { get; set; }

        public string ProductName { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public bool? IsWarning { get; set; }
    }
}
