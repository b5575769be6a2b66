/*
 * Flat product read model under snake_case keys. It holds HeadCId, BranchCId, agency, classify and
 * variety ids, text fields, a barcode, a price range and image references.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class MarketProductResult
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }

        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }

        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }

        [JsonProperty("classify_id")]
        public long ClassifyId { get; set; }

        [JsonProperty("variety_id")]
        public long VarietyId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("subhead")]
        public string Subhead { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("barcode")]
        public string Barcode { get; set; }

        /// <summary>
        /// MinPrice and MaxPrice are decimal and set independently. Nothing here checks that
        /// MinPrice is not above MaxPrice.
        /// </summary>
        [JsonProperty("min_price")]
        public decimal MinPrice { get; set; }

        [JsonProperty("max_price")]
        public decimal MaxPrice { get; set; }

        /// <summary>
        /// MainImage is a numeric id. Images and Properties are single strings whose inner format
        /// is decided by the code that fills them.
        /// </summary>
        [JsonProperty("main_image")]
        public long MainImage { get; set; }

        [JsonProperty("images")]
        public string Images { get; set; }

        [JsonProperty("properties")]
        public string Properties { get; set; }
    }
}
