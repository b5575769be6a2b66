using System;
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// A complaint about an agency.
    /// </summary>
    [JsonObject]
    public class AgencyComplainTemplate
    {
        /// <summary>
        /// Complaint text.
        /// </summary>
        [JsonProperty("content")]
        public string Content { get; set; }

        /// <summary>
        /// Creation time.
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Handling progress.
        /// </summary>
        [JsonProperty("coordinate_progress")]
        public EComplainProgressStatus CoordinateProgress { get; set; }
    }
}
