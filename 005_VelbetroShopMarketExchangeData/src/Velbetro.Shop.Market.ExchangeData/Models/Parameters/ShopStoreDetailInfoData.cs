/*
 * Holds one stock detail line for display: product and SKU ids and names, the quantity, a warning
 * flag, the creation time and the data status as a raw int.
 */
using System;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    public class ShopStoreDetailInfoData
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public long ProductId { get; set; }

        public long SkuId { get; set; }

        public string ProductName { get; set; }

        public string SkuName { get; set; }

        public int Quantity { get; set; }

        public bool IsWarning { get; set; }

        public DateTime CreateTime { get; set; }

        public int DataStatus { get; set; }
    }
}
