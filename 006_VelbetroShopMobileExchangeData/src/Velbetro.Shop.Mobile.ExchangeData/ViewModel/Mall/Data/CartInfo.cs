/*
 * Splits cart lines into normal and integral products; both lists start empty, so JSON that lacks
 * either key leaves an empty list, not null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    [JsonObject]
    public class CartInfo
    {
        [JsonProperty("normalProducts")]
        public List<CartProductInfo> NormalProducts { get; set; } = new List<CartProductInfo>();

        [JsonProperty("integralProducts")]
        public List<CartProductInfo> IntegralProducts { get; set; } = new List<CartProductInfo>();
    }
}
