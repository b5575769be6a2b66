/*
 * A full product record for JSON exchange. It extends the base product fields with a head company
 * id, delete date, codes, and min/max ranges for market price, retail price, logistics coefficient
 * and weight.
 */
using Newtonsoft.Json;
using System;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// Newtonsoft serializes the inherited ProductBaseTemplate properties along with these, so a
    /// ProductTemplate payload contains both sets of keys. Nothing here checks that each Min value
    /// is at most its Max. Prices use decimal for exact money, while coefficients and weights use
    /// double. The key "del_dateTime" has mixed case; Newtonsoft matches names case-insensitively
    /// by default on read but writes the exact string.
    /// </summary>
    [JsonObject]
    public class ProductTemplate : ProductBaseTemplate
    {

        /// <summary>
        /// 总部公司ID
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }

        /// <summary>
        /// 商品删除日期
        /// </summary>
        [JsonProperty("del_dateTime")]
        public DateTime DelDatetime { get; set; }


        /// <summary>
        /// 商品内码
        /// </summary>
        [JsonProperty("codes")]
        public string Codes { get; set; }

        /// <summary>
        /// 商品标准码
        /// </summary>
        [JsonProperty("standard_code")]
        public string StandardCode { get; set; }

        /// <summary>
        /// 商品条码
        /// </summary>
        [JsonProperty("barcodes")]
        public string Barcodes { get; set; }

        /// <summary>
        /// 最大市场价
        /// </summary>
        [JsonProperty("max_market_price")]
        public decimal MaxMarketPrice { get; set; }

        /// <summary>
        /// 最小市场价
        /// </summary>
        [JsonProperty("min_market_price")]
        public decimal MinMarketPrice { get; set; }

        /// <summary>
        /// 最大零售价
        /// </summary>
        [JsonProperty("max_retail_price")]
        public decimal MaxRetailPrice { get; set; }

        /// <summary>
        /// 最小零售价
        /// </summary>
        [JsonProperty("min_retail_price")]
        public decimal MinRetailPrice { get; set; }

        /// <summary>
        /// 最大物流系数
        /// </summary>
        [JsonProperty("max_logistics_coeffi")]
        public double MaxLogisticsCoeffi { get; set; }

        /// <summary>
        /// 最小物流系数
        /// </summary>
        [JsonProperty("min_logistics_coeffi")]
        public double MinLogisticsCoeffi { get; set; }

        /// <summary>
        /// 最大重量
        /// </summary>
        [JsonProperty("max_weight")]
        public double MaxWeight { get; set; }

        /// <summary>
        /// 最小重量
        /// </summary>
        [JsonProperty("min_weight")]
        public double MinWeight { get; set; }

        /// <summary>
        /// 是否B2C商品
        /// </summary>
        [JsonProperty("is_b2c")]
        public bool IsB2C { get; set; }

    }
}
