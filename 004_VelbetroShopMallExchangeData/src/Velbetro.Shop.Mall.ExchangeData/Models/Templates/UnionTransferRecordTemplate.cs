/*
 * Record of a combined transfer for one agency. It holds the paid order ids packed in a single
 * string, an int amount, a date, an int status, and a flag for whether the orders were updated.
 * Because Amount is an int, it holds whole units only.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    using Newtonsoft.Json;
    using System;

    [JsonObject()]
    public class UnionTransferRecordTemplate
    {
        [JsonProperty("id")]
        public long Id { set; get; }
        [JsonProperty("agency_id")]
        public long AgencyId { set; get; }
        [JsonProperty("pay_order_ids")]
        public string PayOrderIds { set; get; }
        [JsonProperty("amount")]
        public int Amount { set; get; }
        [JsonProperty("date")]
        public DateTime Date { set; get; }
        [JsonProperty("status")]
        public int Status { set; get; }
        [JsonProperty("orders_updated")]
        public bool OrdersUpdated { set; get; }
    }
}
