/*
 * Describes one grab-order offer for a transportation order: the agency and driver, the window
 * from StartTime to EndTime, when it was won, and its EContendOrderStatus. ContendOrderResult
 * extends it with batch, count and price fields.
 */
using System;
using Newtonsoft.Json;
using Velbetro.Shop.Transportation.ExchangeData.Enums;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Templates
{
    /// <summary>
    /// ContendOrderResult's added properties carry no JsonProperty, so Newtonsoft writes them under
    /// their C# names, such as BatchNo, while these inherited ones keep snake_case keys.
    /// </summary>
    [JsonObject]
    public class ContendOrderTemplate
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
        /// 订单编号
        /// </summary>
        [JsonProperty("transportation_order_id")]
        public long TransportationOrderId { set; get; }

        /// <summary>
        /// 司机ID
        /// </summary>
        [JsonProperty("driver_id")]
        public long DriverId { set; get; }

        /// <summary>
        /// 开始接受抢单时间
        /// </summary>
        [JsonProperty("start_time")]
        public DateTime StartTime { set; get; }

        /// <summary>
        /// 结束接单时间
        /// </summary>
        [JsonProperty("end_time")]
        public DateTime EndTime { set; get; }

        /// <summary>
        /// 抢单成功时间
        /// </summary>
        [JsonProperty("got_time")]
        public DateTime GotTime { set; get; }

        /// <summary>
        /// 抢单状态
        /// </summary>
        [JsonProperty("status")]
        public EContendOrderStatus Status { set; get; }
    }
}
