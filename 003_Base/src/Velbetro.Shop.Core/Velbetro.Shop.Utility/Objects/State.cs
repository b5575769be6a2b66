using System.Collections.Generic;
using Newtonsoft.Json;

namespace Velbetro.Shop.Base.Objects
{
    /// <summary>
    /// A state (province) with its regions, as read from States/{code}.json.
    /// Same shape as the app's Velbetro.Shop.MobileApp.Request.Common.State.
    /// </summary>
    [JsonObject]
    public class State : Region
    {
        /// <summary>
        /// Gets or sets the names of the state's administrative levels.
        /// </summary>
        [JsonProperty("divisions")]
        public List<Administrative> Divisions { get; set; }
    }
}
