using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Velbetro.Shop.Transportation.ExchangeData.Enums;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Templates
{
    /// <summary>
    /// A driver's registered vehicle, audited through the same ECertificateAuditStatus as the
    /// driver certificate. Each image group comes as a pair: CarImgs, DrivingLicenceImgs and
    /// InsuranceImgs hold ids in one string, while the matching ImgUrls dictionaries map long ids
    /// to strings. The dictionary keys are written as JSON property-name strings and must parse
    /// back as long, or deserialization fails. VehicleWeight and the box length, width and height
    /// are doubles with no unit fixed here, and no volume or load check is computed in this type.
    /// SuggestLogisticsCoeffi is an int. IsDel is only a flag on the record, so a deleted vehicle
    /// can still be serialized. With default settings, Owner, VehicleType, TransportationStatus and
    /// AuditStatus travel as enum numbers.
    /// </summary>
    [JsonObject]
    public class VehicleTemplate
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
        /// 注册用户ID
        /// </summary>
        [JsonProperty("register_id")]
        public long RegisterId { set; get; }

        /// <summary>
        /// 用户ID
        /// </summary>
        [JsonProperty("customer_id")]
        public long CustomerId { set; get; }

        /// <summary>
        /// 车牌号
        /// </summary>
        [JsonProperty("license_plate")]
        public string LicensePlate { set; get; }

        /// <summary>
        /// 品牌
        /// </summary>
        [JsonProperty("brand")]
        public string Brand { set; get; }

        /// <summary>
        /// 车辆所有人
        /// </summary>
        [JsonProperty("owner")]
        public EVehicleOwner Owner { set; get; }

        /// <summary>
        /// 车辆类型
        /// </summary>
        [JsonProperty("vehicle_type")]
        public EVehicleType VehicleType { set; get; }

        /// <summary>
        /// 车辆登记日期
        /// </summary>
        [JsonProperty("register_date")]
        public DateTime RegisterDate { set; get; }

        /// <summary>
        /// 载重
        /// </summary>
        [JsonProperty("vehicle_weight")]
        public double VehicleWeight { set; get; }

        /// <summary>
        /// 箱内尺寸 长
        /// </summary>
        [JsonProperty("box_length")]
        public double BoxLength { set; get; }

        /// <summary>
        /// 箱内尺寸 宽
        /// </summary>
        [JsonProperty("box_width")]
        public double BoxWidth { set; get; }

        /// <summary>
        /// 箱内尺寸 高
        /// </summary>
        [JsonProperty("box_height")]
        public double BoxHeight { set; get; }

        /// <summary>
        /// 是否有天板
        /// </summary>
        [JsonProperty("is_ceiling")]
        public bool IsCeiling { set; get; }

        /// <summary>
        /// 可运送冻品
        /// </summary>
        [JsonProperty("is_transport_frozen_product")]
        public bool IsTransportFrozenProduct { set; get; }

        /// <summary>
        /// 可运冷藏菜
        /// </summary>
        [JsonProperty("is_transport_vegetables")]
        public bool IsTransportVegetables { set; get; }

        /// <summary>
        /// 车厢图片
        /// </summary>
        [JsonProperty("car_imgs")]
        public string CarImgs { set; get; }

        /// <summary>
        /// 车厢外观图片
        /// </summary>
        [JsonProperty("car_img_urls")]
        public Dictionary<long, string> CarImgUrls { set; get; }

        /// <summary>
        /// 建议装载系数
        /// </summary>
        [JsonProperty("suggest_logistics_coeffi")]
        public int SuggestLogisticsCoeffi { set; get; }

        /// <summary>
        /// 行驶证
        /// </summary>
        [JsonProperty("driving_licence_imgs")]
        public string DrivingLicenceImgs { set; get; }

        /// <summary>
        /// 行驶证图片
        /// </summary>
        [JsonProperty("driving_licence_img_urls")]
        public Dictionary<long, string> DrivingLicenceImgUrls { set; get; }

        /// <summary>
        /// 保险凭证
        /// </summary>
        [JsonProperty("insurance_imgs")]
        public string InsuranceImgs { set; get; }

        /// <summary>
        /// 保险凭证图
        /// </summary>
        [JsonProperty("insurance_img_urls")]
        public Dictionary<long, string> InsuranceImgUrls { set; get; }

        /// <summary>
        /// 备注信息
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { set; get; }

        /// <summary>
        /// 配送状态
        /// </summary>
        [JsonProperty("transportation_status")]
        public EVehicleTransportStatus TransportationStatus { set; get; }

        /// <summary>
        /// 审核状态
        /// </summary>
        [JsonProperty("audit_status")]
        public ECertificateAuditStatus AuditStatus { set; get; }

        /// <summary>
        /// 是否删除
        /// </summary>
        [JsonProperty("is_del")]
        public bool IsDel { set; get; }

        /// <summary>
        /// 审核不通过原因
        /// </summary>
        [JsonProperty("audit_fail_reason")]
        public string AuditFailReason { set; get; }        
    }
}
