/*
 * A specification with its values, as exchanged in JSON. The constructor starts Values empty. Trim
 * strips surrounding whitespace from the external id and name of the specification and of each
 * value, without HTML encoding.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class SpecificationInfo : SpecificationTemplate, IStringTrimModel
    {
        [JsonProperty("values")]
        public List<SpecificationValueInfo> Values { get; set; }

        public SpecificationInfo()
        {
            this.Values = new List<SpecificationValueInfo>();
        }

        public void Trim()
        {
            // Null or whitespace-only values are kept as they are, so "  " stays "  " instead of
            // becoming empty.
            if (!String.IsNullOrWhiteSpace(this.ExtId))
            {
                this.ExtId = this.ExtId.Trim();
            }

            if (!String.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Name.Trim();
            }

            // Values must not be null here, because it is iterated without a check; if a caller
            // has set it to null, Trim throws NullReferenceException.
            foreach (var z in this.Values)
            {
                if (!String.IsNullOrWhiteSpace(z.ExtId))
                {
                    z.ExtId = z.ExtId.Trim();
                }

                if (!String.IsNullOrWhiteSpace(z.Name))
                {
                    z.Name = z.Name.Trim();
                }
            }
        }
    }
}
