/*
 * Filters a shop list by tab, staff, name and location.
 */
using Velbetro.Shop.Mobile.ExchangeData.Enums;

namespace Velbetro.Shop.Mobile.ExchangeData.Market
{
    public class ShopListQuery
    {
        public EShopTab Tab { get; set; }

        public long StaffId { get; set; }

        public int Page { get; set; }

        /// <summary>
        /// Size defaults to ten and Radius to 5; both defaults stay in place when the sender omits
        /// the field.
        /// </summary>
        public int Size { get; set; } = 10;

        public string Name { get; set; }

        public double Lng { get; set; }

        public double Lat { get; set; }

        public int Radius { get; set; } = 5;
    }
}
