using System.Collections.Generic;
using Newtonsoft.Json;

namespace ValleLia
{
    /// <summary>
    /// One page of entities, as the paged endpoints answer it.
    /// </summary>
    [JsonObject]
    public class EntitySet<T>
    {
        /// <summary>
        /// Gets or sets the entities of this page.
        /// </summary>
        [JsonProperty("entities")]
        public List<T> Entities { get; set; } = new List<T>();

        /// <summary>
        /// Gets or sets a value indicating whether a next page exists.
        /// </summary>
        [JsonProperty("has_next_page")]
        public bool HasNextPage { get; set; }
    }
}
