/*
 * Extends the specification template with the list of its values.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class SpecificationInfoResult : SpecificationTemplate
    {
        [JsonProperty("values")]
        public List<SpecificationValueResult> Values { get; set; }

        /// <summary>
        /// Values starts as an empty list, so new instances never hold null there.
        /// </summary>
        public SpecificationInfoResult()
        {
            this.Values = new List<SpecificationValueResult>();
        }
    }
}
