using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 货架通用参数
    /// </summary>
    public class ShelfParameter : OldShelfTemplate
    {
        /// <summary>
        /// 货架数据列表
        /// </summary>
        public List<ShelfDataParameter> ShelfDatas { get; set; }
        /// <summary>
        /// 是否默认为员工
        /// </summary>
        public bool IsDefaultStaff { get; set; }
    }
}
