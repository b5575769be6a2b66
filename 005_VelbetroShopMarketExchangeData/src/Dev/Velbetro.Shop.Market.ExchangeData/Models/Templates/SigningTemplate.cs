using Newtonsoft.Json;
using System;
using Velbetro.Shop.Market.ExchangeData.Enums;

namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 签到签退记录
    /// </summary>
    [JsonObject]
    public class SigningTemplate
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 店员Id
        /// </summary>
        [JsonProperty("staff_id")]
        public long StaffId { get; set; }

        /// <summary>
        /// 店铺Id
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        /// <summary>
        /// 签到时间
        /// </summary>
        [JsonProperty("check_in_time")]
        public DateTime CheckInTime { get; set; }

        /// <summary>
        /// 签到经度
        /// </summary>
        [JsonProperty("check_in_longitude")]
        public double CheckInLongitude { get; set; }

        /// <summary>
        /// 签到纬度
        /// </summary>
        [JsonProperty("check_in_latitude")]
        public double CheckInLatitude { get; set; }

        /// <summary>
        /// 签到地址
        /// </summary>
        [JsonProperty("check_in_address")]
        public string CheckInAddress { get; set; }

        /// <summary>
        /// 签到照片 附件Id ,隔开
        /// </summary>
        [JsonProperty("check_in_photos")]
        public string CheckInPhotos { get; set; }

        /// <summary>
        /// 签退时间
        /// </summary>
        [JsonProperty("check_out_time")]
        public DateTime CheckOutTime { get; set; }

        /// <summary>
        /// 签退经度
        /// </summary>
        [JsonProperty("check_out_longitude")]
        public double CheckOutLongitude { get; set; }

        /// <summary>
        /// 签退纬度
        /// </summary>
        [JsonProperty("check_out_latitude")]
        public double CheckOutLatitude { get; set; }

        /// <summary>
        /// 签退地址
        /// </summary>
        [JsonProperty("check_out_address")]
        public string CheckOutAddress { get; set; }

        /// <summary>
        /// 签退照片 附件Id ,隔开
        /// </summary>
        [JsonProperty("check_out_photos")]
        public string CheckOutPhotos { get; set; }

        /// <summary>
        /// 提前签退原因
        /// </summary>
        [JsonProperty("check_out_reason")]
        public string CheckOutReason { get; set; }

        /// <summary>
        /// 签退描述
        /// </summary>
        [JsonProperty("check_out_description")]
        public string CheckOutDescription { get; set; }

        /// <summary>
        /// 签退状态
        /// </summary>
        [JsonProperty("check_out_status")]
        public ECheckOutType CheckOutStatus { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { get; set; }

        /// <summary>
        /// 排班信息id
        /// </summary>
        [JsonProperty("schedule_id")]
        public long ScheduleId { get; set; }

    }
}
