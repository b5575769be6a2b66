/*
 * Mobile trade-list row holding trade status, trade id, product name, pay sort and customer id. It
 * also holds a nested UserTradeTotalCount object taken from the Parameters models.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class MobileTradeListViewModel
    {
        /// <summary>
        /// TradeStatus is a raw int, so any value is accepted and callers map it themselves.
        /// </summary>
        [JsonProperty(PropertyName = "trade_status")]
        public int TradeStatus { get; set; }

        [JsonProperty(PropertyName = "trade_id")]
        public long TradeId { get; set; }

        [JsonProperty(PropertyName = "product_name")]
        public string ProductName { get; set; }

        [JsonProperty(PropertyName = "pay_sort")]
        public string PaySort { get; set; }

        [JsonProperty(PropertyName = "user_trade_total_count")]
        public UserTradeTotalCount UserTradeTotalCount { get; set; }

        [JsonProperty(PropertyName = "customer_id")]
        public long CustomerId { get; set; }
    }
}
