/*
 * Adds image URLs beside the IconFileId and QRCodeFileId inherited from WechatAccountTemplate.
 * Nothing here derives the URLs from those ids.
 */
using Newtonsoft.Json;
using Velbetro.Shop.WX.ExchangeData.Models.Templates;

namespace Velbetro.Shop.WX.ExchangeData.Models.Results
{
    [JsonObject]
    public class WechatAccountResult : WechatAccountTemplate
    {
        [JsonProperty("icon_img_url")]
        public string IconImgUrl { get; set; }
        [JsonProperty("qrcode_img_url")]
        public string QrcodeImgUrl { get; set; }
    }
}
