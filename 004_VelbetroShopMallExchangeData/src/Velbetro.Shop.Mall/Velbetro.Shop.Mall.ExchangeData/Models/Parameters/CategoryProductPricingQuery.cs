using System.Collections.Generic;

using ValleLia;

using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 特殊商品定价查询参数
    /// </summary>
    public class CategoryProductPricingQuery : PageSort
    {
        /// <summary>
        /// 定价Id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 产品名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 产品Id
        /// </summary>
        public long ProductId { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public EPricingsStatus Status { get; set; }

        /// <summary>
        /// 产品Id列表
        /// </summary>
        public List<long> ProductIds { get; set; } = new List<long>();
    }
}
