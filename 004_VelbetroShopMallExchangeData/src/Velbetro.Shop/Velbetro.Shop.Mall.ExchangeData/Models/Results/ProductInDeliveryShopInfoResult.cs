/*
 * Holds the extra product fields a delivery shop adds: an is_ds_pricing flag, sale and trade
 * counts, a creation time and a deletion flag.
 */
using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class ProductInDeliveryShopInfoResult
    {
        [JsonProperty("is_ds_pricing")]
        public bool IsDsPricing { get; set; }

        [JsonProperty("sale_num")]
        public int SaleNum { get; set; }

        [JsonProperty("trade_num")]
        public int TradeNum { get; set; }

        [JsonProperty("created")]
        public DateTime Created { get; set; }

        /// <summary>
        /// ProductInfoResult.IsDel uses this flag instead of the base product's whenever this
        /// object is present.
        /// </summary>
        [JsonProperty("is_del")]
        public bool IsDel { get; set; }
    }
}
