/*
 * Carries a trade with its orders, together with a latitude and longitude pair, two image URLs and
 * a list of proof-of-delivery image entries.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class BusinessChangeTradeViewModel
    {
        /// <summary>
        /// The key is spelled trade_and_oders, so clients must read and write that exact key.
        /// </summary>
        [JsonProperty("trade_and_oders")]
        public TradeAndOrders TradeAndOrders { get; set; }

        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [JsonProperty("longitude")]
        public double Longitude { get; set; }

        [JsonProperty("img1_url")]
        public string Img1Url { get; set; }

        [JsonProperty("img2_url")]
        public string Img2Url { get; set; }

        /// <summary>
        /// Newtonsoft writes each Tuple as an object with Item1 for the int and Item2 for the
        /// string, so clients see those key names.
        /// </summary>
        [JsonProperty("img_proof_of_delivery_url")]
        public List<Tuple<int, string>> ImgProofOfDeliveryUrl { get; set; }
    }
}
