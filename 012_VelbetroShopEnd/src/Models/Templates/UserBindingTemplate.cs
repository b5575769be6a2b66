/*
 * Records one third-party account bound to a user: the provider, external id and name, and the
 * binding time. It also holds agency, channel and pickup point ids under history_ keys. The class
 * is plain data for JSON exchange.
 */
using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// 第三方账号绑定
    /// </summary>
    [JsonObject]
    public class UserBindingTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("user_id")]
        public long UserId { get; set; }

        /// <summary>
        /// The attribute fixes the JSON key exactly as spelled, and changing that spelling changes
        /// which key is read and written.
        /// </summary>
        [JsonProperty("binding_prodiver")]
        public string BindingProvider { get; set; }

        [JsonProperty("binding_id")]
        public string BindingId { get; set; }

        [JsonProperty("binding_name")]
        public string BindingName { get; set; }

        [JsonProperty("binding_time")]
        public DateTime BindingTime { get; set; }

        [JsonProperty("history_agency_id")]
        public long HistoryAgencyId { get; set; }

        [JsonProperty("history_channel_id")]
        public long HistoryChannelId { get; set; }

        [JsonProperty("history_delivery_shop_id")]
        public long HistoryDeliveryShopId { get; set; }
    }
}
