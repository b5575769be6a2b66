/*
 * Maps a WeChat account's configuration and serves as the base of WechatAccountResult. IconFileId
 * and QRCodeFileId are plain ids, and the result class adds URL fields beside them.
 */
using Velbetro.Shop.WX.ExchangeData.Enums;
using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Templates
{
    [JsonObject]
    public class WechatAccountTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("icon_file_id")]
        public long IconFileId { get; set; }
        [JsonProperty("qrcode_file_id")]
        public long QRCodeFileId { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// Type and PaymentType are enums that Newtonsoft reads from a number or member name. It
        /// writes them as numbers unless a StringEnumConverter is set.
        /// </summary>
        [JsonProperty("type")]
        public EWechatAccountType Type { get; set; }
        /// <summary>
        /// The C# name WXAcount differs from the key wx_account, so hand-built JSON must use the
        /// key.
        /// </summary>
        [JsonProperty("wx_account")]
        public string WXAcount { get; set; }
        [JsonProperty("open_id")]
        public string OpenId { get; set; }
        /// <summary>
        /// AesKey, AppSecret and MchPassword have no JsonIgnore, so serializing this object writes
        /// them to JSON like every other property.
        /// </summary>
        [JsonProperty("aes_key")]
        public string AesKey { get; set; }
        [JsonProperty("app_id")]
        public string AppId { get; set; }
        [JsonProperty("app_secret")]
        public string AppSecret { get; set; }
        [JsonProperty("mch_id")]
        public string MchId { get; set; }
        [JsonProperty("mch_password")]
        public string MchPassword { get; set; }
        [JsonProperty("company_name")]
        public string CompanyName { get; set; }
        [JsonProperty("contact_man")]
        public string ContactMan { get; set; }
        [JsonProperty("contact_man_mobile")]
        public string ContactManMobile { get; set; }
        [JsonProperty("remark")]
        public string Remark { get; set; }
        /// <summary>
        /// A plain bool from is_open_multi_user, and this class attaches no behaviour to it.
        /// </summary>
        [JsonProperty("is_open_multi_user")]
        public bool IsOpenMultiUser { get; set; }
        [JsonProperty("payment_type")]
        public EPaymentType PaymentType { get; set; }
        [JsonProperty("is_del")]
        public bool IsDel { get; set; }
    }
}
