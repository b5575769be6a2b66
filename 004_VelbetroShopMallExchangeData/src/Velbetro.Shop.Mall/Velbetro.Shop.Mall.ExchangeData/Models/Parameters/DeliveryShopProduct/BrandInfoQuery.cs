using Velbetro.Shop.Mall.ExchangeData.Models.Templates;
namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 品牌信息查询参数类
    /// </summary>
    public class BrandInfoQuery : BrandTemplate
    {
        /// <summary>
        /// 构造品牌信息查询参数实例
        /// </summary>
        /// <param name="headCId">主微微客Id</param>
        public BrandInfoQuery(long headCId) { HeadCId = headCId; }

        /// <summary>
        /// 获取或设置分类或品牌名称模糊匹配关键字
        /// </summary>
        public string ContainsName { get; set; }
    }
}
