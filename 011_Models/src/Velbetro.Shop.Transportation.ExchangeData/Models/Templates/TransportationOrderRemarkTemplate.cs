/*
 * Holds a single free-text remark attached to a transportation order by TransportationOrderId,
 * with the creator's name as a string and a creation time.
 */
using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Templates
{
    /// <summary>
    /// CreateTime is non-nullable, so a remark whose JSON lacks create_time reads as
    /// DateTime.MinValue.
    /// </summary>
    [JsonObject]
    public class TransportationOrderRemarkTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }

        /// <summary>
        /// 配送单编号
        /// </summary>
        [JsonProperty("transportation_order_id")]
        public long TransportationOrderId { set; get; }

        /// <summary>
        /// 备注信息
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { set; get; }

        /// <summary>
        /// 备注创建人
        /// </summary>
        [JsonProperty("creator")]
        public string Creator { set; get; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { set; get; }
    }
}
