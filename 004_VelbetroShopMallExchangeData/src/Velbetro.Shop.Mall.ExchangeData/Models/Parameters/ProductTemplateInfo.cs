/*
 * A product template with its SKUs, images and properties, as exchanged in JSON. Trim cleans the
 * text fields: it trims and HTML-encodes the name, subhead and brand, then the name, code and
 * barcode of each SKU.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class ProductTemplateInfo : ProductTemplate, IStringTrimModel
    {
        [JsonProperty("skus")]
        public List<SkuTemplateInfo> Skus { get; set; }

        [JsonProperty("imgs")]
        public List<ImgsInProductInfo> Imgs { get; set; }

        [JsonProperty("properties")]
        public List<PropertiesInProductInfo> Properties { get; set; }

        /// <summary>
        /// Changes the object in place and is not idempotent: calling it twice encodes twice, so
        /// "A&amp;B" becomes "A&amp;amp;B" and then "A&amp;amp;amp;B".
        /// </summary>
        public void Trim()
        {
            // Null or whitespace-only values are left untouched rather than trimmed to empty; this
            // guard repeats for every field below.
            if (!String.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = HttpUtility.HtmlEncode(this.Name.Trim());
            }

            if (!String.IsNullOrWhiteSpace(this.Subhead))
            {
                this.Subhead = HttpUtility.HtmlEncode(this.Subhead.Trim());
            }

            if (!String.IsNullOrWhiteSpace(this.Brand))
            {
                this.Brand = HttpUtility.HtmlEncode(this.Brand.Trim());
            }

            // A null SKU list is skipped. Imgs and Properties are not touched by Trim.
            if (this.Skus != null)
            {
                foreach (var z in this.Skus)
                {
                    if (!String.IsNullOrWhiteSpace(z.Name))
                    {
                        z.Name = HttpUtility.HtmlEncode(z.Name.Trim());
                    }

                    if (!String.IsNullOrWhiteSpace(z.Code))
                    {
                        z.Code = HttpUtility.HtmlEncode(z.Code.Trim());
                    }

                    if (!String.IsNullOrWhiteSpace(z.Barcode))
                    {
                        z.Barcode = HttpUtility.HtmlEncode(z.Barcode.Trim());
                    }
                }
            }
        }
    }
}
