/*
 * One row of a product template import. It holds the codes, names, brand, specification, variety
 * and classify, a main unit with up to two extra units and their barcodes, conversion and weight
 * factors, business and product lines, two flags, and market and retail prices per unit. It also
 * carries the row number and any error code and message.
 */
using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// There are no JsonProperty attributes, so the JSON keys match the property names exactly as
    /// written.
    /// </summary>
    [JsonObject]
    public class VelbetroImportProductTemplateInfo
    {
        /// <summary>
        /// Ties any error code and message on this object back to its source row.
        /// </summary>
        public int RowNumber { get; set; }

        /// <summary>
        /// SAP编码
        /// </summary>
        public string SAPNumber { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName { set; get; }

        /// <summary>
        /// 品牌
        /// </summary>
        public String Brand { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public String Specification { get; set; }

        /// <summary>
        /// 品种
        /// </summary>
        public String Variety { get; set; }

        public String Classify { get; set; }

        /// <summary>
        /// 主要的计量单位
        /// </summary>
        public string MainUnit { set; get; }

        /// <summary>
        /// 其他计量单位
        /// </summary>
        public string Unit1 { set; get; }

        public string Unit2 { set; get; }

        /// <summary>
        /// 商品的条码（国际条码）
        /// </summary>
        public string MainBarcode { set; get; }

        public string Barcode1 { get; set; }

        public string Barcode2 { get; set; }

        /// <summary>
        /// The conversion factors are double while every price here is decimal; nothing in this
        /// class keeps them above zero.
        /// </summary>
        public double Unit1Coeffi { get; set; }

        public double Unit2Coeffi { get; set; }

        public double WeightCoeffi { get; set; }

        /// <summary>
        /// 重量单位
        /// </summary>
        public string WeightUnit { get; set; }

        public String BusinessLine { get; set; }

        public String ProductLine { get; set; }

        /// <summary>
        /// Defaults to true, so a row that never sets this flag is marked true.
        /// </summary>
        public Boolean IsVelbetroProduct { get; set; } = true;

        /// <summary>
        /// Also defaults to true, so imported rows start with sale disabled unless a value is
        /// given.
        /// </summary>
        public Boolean IsSaleDisabled { get; set; } = true;

        /// <summary>
        /// 参考市场价
        /// </summary>
        public decimal MainUnitMarketPrice { get; set; }

        public decimal Unit1MarketPrice { get; set; }

        public decimal Unit2MarketPrice { get; set; }

        /// <summary>
        /// 参考零售价
        /// </summary>
        public decimal MainUnitRetailPrice { get; set; }

        public decimal Unit1RetailPrice { get; set; }

        public decimal Unit2RetailPrice { get; set; }

        public String ImportErrorMsg { get; set; }

        public String ImportErrorCode { get; set; }
    }
}
