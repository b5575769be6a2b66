/*
 * Store entry row linking a shop and a mch under one HeadCId, with both display names and a create
 * time.
 */
using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class MarketShopStoreResult
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }

        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        [JsonProperty("mch_id")]
        public long MchId { get; set; }

        [JsonProperty("shop_name")]
        public string ShopName { get; set; }

        [JsonProperty("mch_name")]
        public string MchName { get; set; }

        /// <summary>
        /// CreateTime is a plain DateTime, so Json.NET writes it in ISO 8601 form reflecting
        /// whatever Kind the value carries.
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
    }
}
