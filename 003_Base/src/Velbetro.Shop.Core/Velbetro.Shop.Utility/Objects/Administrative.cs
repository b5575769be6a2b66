using Newtonsoft.Json;

namespace Velbetro.Shop.Base.Objects
{
    /// <summary>
    /// The name of one administrative level of a state.
    /// </summary>
    [JsonObject]
    public class Administrative
    {
        /// <summary>
        /// Gets or sets the level (1 = the state itself).
        /// </summary>
        [JsonProperty("level")]
        public int Level { get; set; }

        /// <summary>
        /// Gets or sets the level name.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
