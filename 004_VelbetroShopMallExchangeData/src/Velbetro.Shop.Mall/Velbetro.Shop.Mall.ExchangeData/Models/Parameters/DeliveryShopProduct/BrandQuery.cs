using ValleLia;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 品牌查询参数
    /// </summary>
    public class BrandQuery : PageSort
    {

        /// <summary>
        /// 获取或设置总部微微客Id
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 品牌名称
        /// </summary>
        public string Name { get; set; }
    }
}
