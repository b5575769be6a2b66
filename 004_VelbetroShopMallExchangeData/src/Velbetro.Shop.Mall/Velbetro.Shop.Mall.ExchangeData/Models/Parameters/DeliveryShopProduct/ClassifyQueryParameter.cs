using ValleLia;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 查询分类参数
    /// </summary>
    public class ClassifyQueryParameter : PageSort
    {
        /// <summary>
        /// 获取或设置总部微微客Id
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 获取或设置种类名称
        /// </summary>
        public string Name { get; set; }
    }
}
