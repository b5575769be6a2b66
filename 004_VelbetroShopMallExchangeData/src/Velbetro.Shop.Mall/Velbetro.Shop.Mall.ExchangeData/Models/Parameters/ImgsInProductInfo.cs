using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 新建产品中产品图片参数类
    /// </summary>
    [JsonObject]
    public class ImgsInProductInfo
    {
        /// <summary>
        /// 图片Id
        /// </summary>
        [JsonProperty("img_id")]
        public long ImgId { get; set; }
    }
}
