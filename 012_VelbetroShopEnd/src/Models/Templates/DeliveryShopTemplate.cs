/*
 * Describes one pickup point owned by an agency, with a contact phone, address parts, a remark, a
 * status and a creation time. The only logic is the computed FullAddress used for JSON output.
 */
using System;
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// 自提点
    /// </summary>
    [JsonObject]
    public class DeliveryShopTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 代理客户ID
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        /// <summary>
        /// 自提点名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("contact_phone")]
        public string ContactPhone { get; set; }
        /// <summary>
        /// 地址-省份
        /// </summary>
        [JsonProperty("province")]
        public string Province { get; set; }
        /// <summary>
        /// 地址-城市
        /// </summary>
        [JsonProperty("city")]
        public string City { get; set; }
        /// <summary>
        /// 地址-区/县
        /// </summary>
        [JsonProperty("district")]
        public string District { get; set; }
        /// <summary>
        /// 详细地址
        /// </summary>
        [JsonProperty("address")]
        public string Address { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty("status")]
        public EAgencyStatus Status { get; set; }
        /// <summary>
        /// This property is non-nullable, so a payload without create_time leaves
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// This property is get-only and is recomputed on every read as City + District + Address,
        /// with no separators and without Province. For example, City "X", District "Y" and Address
        /// "Z" give "XYZ", and a null part contributes nothing. Json.NET writes the value but has
        /// no setter to fill, so an incoming full_address is ignored.
        /// </summary>
        [JsonProperty("full_address")]
        public string FullAddress => City + District + Address;
    }
}
