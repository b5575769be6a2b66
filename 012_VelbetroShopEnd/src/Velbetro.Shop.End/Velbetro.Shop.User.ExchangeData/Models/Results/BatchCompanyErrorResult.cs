using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 批量更新ERP返回错误数据
    /// </summary>
    [JsonObject]
    public class BatchCompanyErrorResult
    {
        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// SapId/SapCode
        /// </summary>
        [JsonProperty("spa_id")]
        public string SpaId { get; set; }
        /// <summary>
        /// 错误键
        /// </summary>
        [JsonProperty("err_code")]
        public string ErrorCode { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
