using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 申请记录返回数据
    /// </summary>
    [JsonObject]
    public class RegisterResult : RegisterTempalte
    {
        /// <summary>
        /// 所属总管分公司.
        /// </summary>
        [JsonProperty("branch_c_name")]
        public string BranchCName { get; set; }
        /// <summary>
        /// 经销商名称.
        /// </summary>
        [JsonProperty("agency_name")]
        public string AgencyName { get; set; }
    }
}
