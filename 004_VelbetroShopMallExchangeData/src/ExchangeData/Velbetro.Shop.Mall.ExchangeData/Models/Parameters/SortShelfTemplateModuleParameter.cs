namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 货架模版模块排序参数
    /// </summary>
    public class SortShelfTemplateModuleParameter
    {

        public long TemplateId { get; set; }
        /// <summary>
        /// 模块ID
        /// </summary>
        public long ModuleId { get; set; }
        /// <summary>
        /// 顺序
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public string Operator { get; set; }
    }
}
