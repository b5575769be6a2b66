/*
 * Customer base data serialized with Newtonsoft.Json, adding submitted image Ids, data status, an
 * error message and merchant account details to CustomerBaseTemplate.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Base.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// Imgs, ErrorMsg, MCHUserName and MchId get snake-case JSON names via JsonProperty; DataStatus
    /// has no attribute, so by default it serializes under its C# name.
    /// </summary>
    [JsonObject]
    public class CustomerBaseInfo : CustomerBaseTemplate
    {
        /// <summary>
        /// 提交资料审核图片Ids, 多个用,分隔
        /// </summary>
        [JsonProperty("imgs")]
        public string Imgs { get; set; }

        /// <summary>
        /// 客户提交资料状态
        /// </summary>
        public EDataStatus DataStatus { get; set; }

        /// <summary>
        /// 错误消息
        /// </summary>
        [JsonProperty("error_msg")]
        public string ErrorMsg { get; set; }

        /// <summary>
        /// 商户账号
        /// </summary>
        [JsonProperty("mch_username")]
        public string MCHUserName { set; get; }

        /// <summary>
        /// 商户Id
        /// </summary>
        [JsonProperty("mch_id")]
        public long MchId { set; get; }
    }
}
