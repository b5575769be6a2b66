/*
 * Returns one tab's shops with a total count. Each ShopItem carries a numeric distance and a
 * separate display string, plus its city, district and address.
 */
using System.Collections.Generic;
using Velbetro.Shop.Mobile.ExchangeData.Enums;

namespace Velbetro.Shop.Mobile.ExchangeData.Market
{
    public class ShopListResult
    {
        public EShopTab Tab { get; set; }

        public int TotalShops { get; set; }

        public List<ShopItem> Shops { get; set; }
    }

    public class ShopItem
    {
        public long Id { get; set; }

        public string AvatarUrl { get; set; }

        public string Name { get; set; }

        public double Distance { get; set; }

        public string DistanceStr { get; set; }

        public string City { get; set; }

        public string District { get; set; }

        public string Address { get; set; }
    }
}
