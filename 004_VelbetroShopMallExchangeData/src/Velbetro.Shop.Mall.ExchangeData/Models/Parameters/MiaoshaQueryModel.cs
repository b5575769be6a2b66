/*
 * Paged filter for Miaosha promotions by agency, optional channel, name and status. Two date
 * windows bound the start time and the end time. The four dates have no JsonProperty, so their
 * JSON keys are the property names.
 */
using Newtonsoft.Json;
using System;
using ValleLia;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class MiaoshaQueryModel : PageSort
    {
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }

        /// <summary>
        /// Nullable, so an absent channel can be told apart from channel zero.
        /// </summary>
        [JsonProperty("channel_id")]
        public long? ChannelId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// <see cref="EPromotionStatus"/>
        /// </summary>
        [JsonProperty("status")]
        public int Status { get; set; }

        public DateTime BeginStartDateTime { get; set; }

        public DateTime EndStartDateTime { get; set; }

        public DateTime BeginEndDateTime { get; set; }

        public DateTime EndEndDateTime { get; set; }
    }
}
