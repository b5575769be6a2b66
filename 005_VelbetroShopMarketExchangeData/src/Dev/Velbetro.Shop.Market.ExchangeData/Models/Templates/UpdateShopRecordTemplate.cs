using Newtonsoft.Json;
using System;
using Velbetro.Shop.Market.ExchangeData.Enums;

namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 修改门店记录表
    /// </summary>
    [JsonObject]
    public class UpdateShopRecordTemplate
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 外键-门店id
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        /// <summary>
        /// 外键-店员id
        /// </summary>
        [JsonProperty("staff_id")]
        public long StaffId { get; set; }

        /// <summary>
        /// 联系人姓名
        /// </summary>
        [JsonProperty("contact_man")]
        public string ContactMan { get; set; }

        /// <summary>
        /// 国家
        /// </summary>
        [JsonProperty("country")]
        public string Country { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        [JsonProperty("province")]
        public string Province { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        [JsonProperty("city")]
        public string City { get; set; }

        /// <summary>
        /// 地区
        /// </summary>
        [JsonProperty("district")]
        public string District { get; set; }

        /// <summary>
        /// 街道
        /// </summary>
        [JsonProperty("village")]
        public string Village { get; set; }

        /// <summary>
        /// 邮政编码
        /// </summary>
        [JsonProperty("post_code")]
        public string PostCode { get; set; }

        /// <summary>
        /// 详细地址
        /// </summary>
        [JsonProperty("address")]
        public string Address { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        [JsonProperty("longitude")]
        public double Longitude { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        /// <summary>
        /// 审核状态
        /// </summary>
        [JsonProperty("status")]
        public EUpdateAuditStatus Status { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }


    }
}
