using System.Collections.Generic;
using Newtonsoft.Json;

namespace Velbetro.Shop.Base.Objects
{
    /// <summary>
    /// An administrative region with the regions under it.
    /// </summary>
    [JsonObject]
    public class Region
    {
        /// <summary>
        /// Gets or sets the region code.
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the region name.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the regions under this one.
        /// </summary>
        [JsonProperty("regions")]
        public List<Region> Regions { get; set; }
    }
}
