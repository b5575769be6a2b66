using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// A sales block (area) of an agency: the delivery shop that serves it and its salesman.
    /// </summary>
    [JsonObject]
    public class BlockTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }

        [JsonProperty("delivery_shop_id")]
        public long DeliveryShopId { get; set; }

        [JsonProperty("salesman_id")]
        public long SalesmanId { get; set; }

        [JsonProperty("salesman_name")]
        public string SalesmanName { get; set; }
    }
}
