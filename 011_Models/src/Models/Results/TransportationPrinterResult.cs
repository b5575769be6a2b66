/*
 * Printer output with shop and delivery man names that are kept out of JSON.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Results
{
    public class TransportationPrinterResult : TransportationPrinterTemplate
    {
        [JsonIgnore]
        public string DeliveryShopName { get; set; }

        [JsonIgnore]
        public string DeliveryManNames { get; set; }

        /// <summary>
        /// Parsed again on every access. For example, "3,7" gives [3, 7], and null or empty text
        /// gives an empty list. Any non-numeric part makes long.Parse throw.
        /// </summary>
        [JsonIgnore]
        public List<long> DeliveryManIdList => string.IsNullOrEmpty(DeliveryManIds)
                    ? new List<long>()
                    : DeliveryManIds.Split(',').Select(long.Parse).ToList();
    }
}
