using ValleLia;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 货架查询带分页
    /// </summary>
    public class ShelfProductQuery:PageSort
    {
        /// <summary>
        /// 货架ID
        /// </summary>
        public long ShelfId { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public EShelfBindType BindType { get; set; }

        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 产品分组名称
        /// </summary>
        public string GroupName { get; set; }
    }
}
