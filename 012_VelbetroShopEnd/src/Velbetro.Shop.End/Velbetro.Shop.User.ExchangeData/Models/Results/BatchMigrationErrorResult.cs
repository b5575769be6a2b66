using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 批量迁移经销商和顾客返回错误数据
    /// </summary>
    [JsonObject]
    public class BatchMigrationErrorResult
    {
        /// <summary>
        /// 编号
        /// </summary>
        [JsonProperty("foreign_id")]
        public long ForeignId { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("foreign_name")]
        public string ForeignName { get; set; }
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
