/*
 * Extends the product template with the owning agency, template id, type, tag, stock, expiry days,
 * after-sale flags, sales counters, a sale window, own codes and a purchase price range.
 */
using Newtonsoft.Json;
using System;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class ProductResult : ProductTemplate
    {
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }

        /// <summary>
        /// 模板Id
        /// </summary>
        [JsonProperty("product_template_id")]
        public long ProductTemplateId { get; set; }

        /// <summary>
        /// 商品类型：Single 单件  PackageTaoZhuang 套装
        /// </summary>
        [JsonProperty("type")]
        public int Type { get; set; }

        [JsonProperty("tag")]
        public string Tag { get; set; }

        [JsonProperty("quantity")]
        public int Quantity { get; set; }
        [JsonProperty("expiration_day")]
        public int ExpirationDay { get; set; }
        [JsonProperty("is_repair")]
        public bool IsRepair { get; set; }
        [JsonProperty("is_invoice")]
        public bool IsInvoice { get; set; }
        [JsonProperty("is_replacement")]
        public bool IsReplacement { get; set; }
        [JsonProperty("is_forbid_insale")]
        public bool IsForbidInsale { get; set; }
        [JsonProperty("trades_num")]
        public int TradesNum { get; set; }
        [JsonProperty("sales_num")]
        public int SalesNum { get; set; }
        /// <summary>
        /// StartSaleDatetime and EndSaleDatetime are non-nullable, so an unset value is
        /// DateTime.MinValue, not null.
        /// </summary>
        [JsonProperty("start_sale_datetime")]
        public DateTime StartSaleDatetime { get; set; }
        [JsonProperty("end_sale_datetime")]
        public DateTime EndSaleDatetime { get; set; }
        /// <summary>
        /// OwnCodes is a single string field, unlike the per-SKU OwnCode in SkuResult.
        /// </summary>
        [JsonProperty("own_codes")]
        public string OwnCodes { get; set; }

        /// <summary>
        /// Maximum and minimum purchase price are stored separately, and no check here keeps the
        /// minimum at or below the maximum.
        /// </summary>
        [JsonProperty("max_purchase_price")]
        public decimal MaxPurchasePrice { get; set; }
        [JsonProperty("min_purchase_price")]
        public decimal MinPurchasePrice { get; set; }
    }
}
