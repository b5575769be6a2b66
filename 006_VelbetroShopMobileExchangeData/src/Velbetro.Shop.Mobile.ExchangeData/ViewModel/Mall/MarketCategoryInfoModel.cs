/*
 * Bundles market products, SKUs, classifies, varieties, groups and group-product links from the
 * Market and Mall result models into one response, each as its own list.
 */
using System.Collections.Generic;
using Velbetro.Shop.Market.ExchangeData.Models.Results;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall
{
    public class MarketCategoryInfoModel
    {
        public List<MarketProductResult> MarketProducts { get; set; }

        public List<MarketSkuResult> MarketSkus { get; set; }

        public List<MarketClassifyResult> MarketClassifies { get; set; }

        public List<MarketVerietyResult> MarketVerieties { get; set; }

        public List<GroupResult> Groups { get; set; }

        public List<GroupProductResult> GroupProducts { get; set; }
    }
}
