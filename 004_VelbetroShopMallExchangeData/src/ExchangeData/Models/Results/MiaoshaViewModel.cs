/*
 * Miaosha summary holding an id, image URL and a start and end DateTime. It has no JsonObject
 * attribute, though its JsonProperty keys still apply.
 */
using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class MiaoshaViewModel
    {
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }      
    
        [JsonProperty(PropertyName = "image_url")]
        public string ImageUrl { get; set; }
    
        [JsonProperty(PropertyName = "start_datetime")]
        public DateTime StartDatetime { get; set; }
    
        [JsonProperty(PropertyName = "end_datetime")]
        public DateTime EndDatetime { get; set; }
    }
}
