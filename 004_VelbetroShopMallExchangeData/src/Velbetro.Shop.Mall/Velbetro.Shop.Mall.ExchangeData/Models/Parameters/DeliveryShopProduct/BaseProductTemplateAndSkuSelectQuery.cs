namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 产品模板及SKU模板信息查询公共参数类
    /// </summary>
    public abstract class BaseProductTemplateAndSkuSelectQuery : BaseProductTemplateInfoSelectQuery
    {
        /// <summary>
        /// 获取SKU计量单位数据
        /// </summary>
        public bool IsNeedUnit { get; set; }

        /// <summary>
        /// 获取SKU属性规格数据
        /// </summary>
        public bool IsNeedSpecifications { get; set; }
    }
}
