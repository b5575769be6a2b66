/*
 * Product record template extended with shop and shelf display names.
 */
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    public class ProductRecordResult : ProductRecordTemplate
    {
        public string ShopName { get; set; }

        public string ShelfName { get; set; }
    }
}
