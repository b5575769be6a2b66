/*
 * Models a product description as a list of blocks, each with an index, a type string, an image
 * id, an image URL and text.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class ProductDescDetailResult
    {
        [JsonProperty("desc")]
        public List<ProductDescDetailItem> Desc { get; set; }
    }

    [JsonObject]
    public class ProductDescDetailItem
    {
        [JsonProperty("index")]
        public int Index { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// Img holds the image id as a number, while ImgUrl holds the URL for it.
        /// </summary>
        [JsonProperty("img")]
        public long Img { get; set; }

        [JsonProperty("img_url")]
        public string ImgUrl { get; set; }

        [JsonProperty("text")]
        public string Text { get; set; }
    }
}
