/*
 * Product parameter that extends ProductTemplate with agency, pricing, sales-window, SKU,
 * grouping, package, image and property data. Trim cleans the inherited Name, Subhead and Brand
 * first, then the identifying strings of each SKU. Nothing is HTML-encoded, unlike the brand
 * parameter. Fields such as OwnCodes and Tag are left as received.
 */
using System;
using System.Collections.Generic;
using System.Web;

using Newtonsoft.Json;

using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 产品信息参数
    /// </summary>
    [JsonObject]
    public class ProductInfo : ProductTemplate, IStringTrimModel
    {

        /// <summary>
        /// 商城代理商Id
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }

        /// <summary>
        /// 总部产品模板Id
        /// </summary>
        [JsonProperty("product_template_id")]
        public long ProductTemplateId { get; set; }

        /// <summary>
        /// 自编码
        /// </summary>
        [JsonProperty("own_codes")]
        public string OwnCodes { get; set; }

        /// <summary>
        /// 最高采购价
        /// </summary>
        [JsonProperty("max_purchase_price")]
        public decimal MaxPurchasePrice { get; set; }

        /// <summary>
        /// 最低采购价格
        /// </summary>
        [JsonProperty("min_purchase_price")]
        public decimal MinPurchasePrice { get; set; }

        /// <summary>
        /// 产品标签
        /// </summary>
        [JsonProperty("tag")]
        public string Tag { get; set; }

        /// <summary>
        /// 到期天数
        /// </summary>
        [JsonProperty("expiration_day")]
        public int ExpirationDay { get; set; }

        /// <summary>
        /// 是否有发票
        /// </summary>
        [JsonProperty("is_invoice")]
        public bool IsInvoice { get; set; }

        /// <summary>
        /// 是否包修
        /// </summary>
        [JsonProperty("is_repair")]
        public bool IsRepair { get; set; }

        /// <summary>
        /// 是否包换
        /// </summary>
        [JsonProperty("is_replacement")]
        public bool IsReplacement { get; set; }

        /// <summary>
        /// 开始销售时间
        /// </summary>
        [JsonProperty("start_sale_datetime")]
        public DateTime StartSaleDatetime { get; set; }

        /// <summary>
        /// 结束销售时间
        /// </summary>
        [JsonProperty("end_sale_datetime")]
        public DateTime EndSaleDatetime { get; set; }

        /// <summary>
        /// Sku信息
        /// </summary>
        [JsonProperty("skus")]
        public List<SkuInfo> Skus { get; set; }

        /// <summary>
        /// 分组Id列表
        /// </summary>
        [JsonProperty("group_ids")]
        public List<long> GroupIds { get; set; }

        /// <summary>
        /// 捆绑包中产品数据
        /// </summary>
        [JsonProperty("package")]
        public List<ProductInPackageInfo> Package { get; set; }

        /// <summary>
        /// 图片列表
        /// </summary>
        [JsonProperty("imgs")]
        public List<ImgsInProductInfo> Imgs { get; set; }

        /// <summary>
        /// 属性值列表
        /// </summary>
        [JsonProperty("properties")]
        public List<PropertiesInProductInfo> Properties { get; set; }

        /// <summary>
        /// 文本属性Trim处理
        /// </summary>
        public void Trim()
        {
            // Each field is trimmed only when it has visible text. A null stays null, and an
            // all-space value such as "   " is kept as it is rather than becoming empty.
            if (!string.IsNullOrWhiteSpace(Name))
            {
                Name = Name.Trim();
            }

            if (!string.IsNullOrWhiteSpace(Subhead))
            {
                Subhead = Subhead.Trim();
            }

            if (!string.IsNullOrWhiteSpace(Brand))
            {
                Brand = Brand.Trim();
            }

            // Without SKUs there is nothing more to clean. The top-level fields above are already
            // done, so the early return loses nothing.
            if (Skus == null)
            {
                return;
            }

            // Each SKU is changed in place. The loop expects no null entries, since reading z.Name
            // on a null entry would throw NullReferenceException.
            foreach (var z in Skus)
            {
                // SKU names get the same guard as the product fields, so " 500g " becomes "500g"
                // but a blank name is left untouched.
                if (!string.IsNullOrWhiteSpace(z.Name))
                {
                    z.Name = z.Name.Trim();
                }

                // Code, OwnCode and Barcode follow the same rule, so codes that differ only by
                // stray spaces compare equal after Trim.
                if (!string.IsNullOrWhiteSpace(z.Code))
                {
                    z.Code = z.Code.Trim();
                }

                if (!string.IsNullOrWhiteSpace(z.OwnCode))
                {
                    z.OwnCode = z.OwnCode.Trim();
                }

                // Barcode is the last field cleaned; any other SKU text is passed through
                // unchanged.
                if (!string.IsNullOrWhiteSpace(z.Barcode))
                {
                    z.Barcode = z.Barcode.Trim();
                }
            }
        }
    }
}
