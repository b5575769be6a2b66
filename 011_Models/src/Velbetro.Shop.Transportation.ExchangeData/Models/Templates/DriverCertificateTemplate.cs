/*
 * Driver certificate record exchanged as JSON, linking a registered user and customer to licence
 * images, an ID card number, and an ECertificateAuditStatus with a failure reason. The images
 * appear twice: DriverLicenceImgs holds them as a plain string, and DriverLicenceImgUrls holds
 * them as a map keyed by long.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Velbetro.Shop.Transportation.ExchangeData.Enums;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Templates
{
    /// <summary>
    /// Newtonsoft writes DriverLicenceImgUrls as a JSON object whose property names are the long
    /// keys in text form, so key 12 becomes "12". If driver_licence_img_urls is absent, the
    /// dictionary stays null.
    /// </summary>
    [JsonObject]
    public class DriverCertificateTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }

        /// <summary>
        /// 注册用户ID
        /// </summary>
        [JsonProperty("register_id")]
        public long RegisterId { set; get; }

        /// <summary>
        /// customerid
        /// </summary>
        [JsonProperty("customer_id")]
        public long CustomerId { set; get; }

        /// <summary>
        /// 驾驶证
        /// </summary>
        [JsonProperty("driver_licence_imgs")]
        public string DriverLicenceImgs { set; get; }

        /// <summary>
        /// 驾驶证图片
        /// </summary>
        [JsonProperty("driver_licence_img_urls")]
        public Dictionary<long,string> DriverLicenceImgUrls { set; get; }

        /// <summary>
        /// 身份号码
        /// </summary>
        [JsonProperty("id_card_number")]
        public string IdCardNumber { set; get; }

        /// <summary>
        /// 审核状态
        /// </summary>
        [JsonProperty("audit_status")]
        public ECertificateAuditStatus AuditStatus { set; get; }

        /// <summary>
        /// 审核不通过原因
        /// </summary>
        [JsonProperty("audit_fail_reason")]
        public string AuditFailReason { set; get; }
    }
}
