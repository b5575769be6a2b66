using System.Collections.Generic;
using ValleLia;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 费用规则配置表查询模型
    /// </summary>
    public class FeeConfigurationQuery : PageSort
    {

        /// <summary>
        /// 费用Code
        /// </summary>
        public string FeeCode { get; set; }
        /// <summary>
        /// 多个费用Code
        /// </summary>
        public List<string> FeeCodes { get; set; }
    }
}
