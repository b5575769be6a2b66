/*
 * Standalone variety record in a group, not built on a template. It holds an id, image id and URL,
 * a name, and two enum-typed fields for mall and variety type.
 */
using System;
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class GroupVarietyResult 
    {
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        [JsonProperty(PropertyName = "img_id")]
        public long ImgId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// No converter attribute is set on either enum, so their JSON form follows the
        /// serializer's settings.
        /// </summary>
        [JsonProperty(PropertyName = "mall_type")]
        public EMallType MallType { get; set; }

        [JsonProperty(PropertyName = "type")]
        public EGroupVarietyType Type { get; set; }

        [JsonProperty(PropertyName = "img_url")]
        public string ImgUrl { get; set; }
    }
}
