/*
 * One tier of a promotion rule as exchanged in JSON: price and amount thresholds, the value
 * granted, repeat settings, rebate type and gift SKUs. The keys mix camel-case and snake-case, so
 * each must match the payload exactly.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class ConditionInPromotionInfo
    {
        [JsonProperty("reachPrice")]
        public Decimal ReachPrice { get; set; }

        [JsonProperty("reachAmount")]
        public int ReachAmount { get; set; }

        [JsonProperty("value")]
        public decimal Value { get; set; }

        [JsonProperty("max_increase_times")]
        public int MaxIncreaseTimes { get; set; }

        [JsonProperty("is_increase")]
        public bool IsIncrease { get; set; }

        [JsonProperty("rebateCashType")]
        public int RebateCashType { get; set; }

        /// <summary>
        /// Starts as an empty list, so a payload without gifts still gives a non-null list.
        /// </summary>
        [JsonProperty("gifts")]
        public List<GiftInPromotion> Gifts { get; set; } = new List<GiftInPromotion>();
    }
}
