/*
 * Per-agency delivery settings exchanged as JSON: the three sides of a standard piece, how long a
 * grab-order stays valid in minutes, the EContendOrderFeeType to charge by, and a fee percentage.
 * DeliverySettingResult inherits it without adding members, so both serialize to the same JSON
 * shape.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Transportation.ExchangeData.Enums;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Templates
{
    /// <summary>
    /// All numeric fields are non-nullable, so a setting absent from the JSON reads as 0. For
    /// example, a missing get_order_valid_duration gives GetOrderValidDuration = 0 minutes.
    /// </summary>
    [JsonObject]
    public class DeliverySettingTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }

        /// <summary>
        /// agency_id
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { set; get; }

        /// <summary>
        /// 标准件-长
        /// </summary>
        [JsonProperty("standard_piece_length")]
        public double StandardPieceLength { set; get; }

        /// <summary>
        /// 标准件-宽
        /// </summary>
        [JsonProperty("standard_piece_width")]
        public double StandardPieceWidth { set; get; }

        /// <summary>
        /// 标准件-高
        /// </summary>
        [JsonProperty("standard_piece_height")]
        public double StandardPieceHeight { set; get; }

        /// <summary>
        /// 抢单有效时长，单位分钟
        /// </summary>
        [JsonProperty("get_order_valid_duration")]
        public int GetOrderValidDuration { set; get; }

        /// <summary>
        /// 抢单费用类型
        /// </summary>
        [JsonProperty("contend_order_fee_type")]
        public EContendOrderFeeType ContendOrderFeeType { set; get; }

        /// <summary>
        /// 配送费百分比
        /// </summary>
        [JsonProperty("fee_percent")]
        public double FeePercent { set; get; }
    }
}
