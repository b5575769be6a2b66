/*
 * One series point pairing a date with a total quantity.
 */
using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class StatisticalShopStoreDataItem
    {
        [JsonProperty("date")]
        public DateTime Date { get; set; }

        [JsonProperty("total_quantity")]
        public int TotalQuantity { get; set; }
    }
}
