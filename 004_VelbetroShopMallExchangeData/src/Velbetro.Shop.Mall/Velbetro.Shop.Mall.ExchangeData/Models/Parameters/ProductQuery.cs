using ValleLia;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 产品查询参数类
    /// </summary>
    public class ProductQuery : PageSort
    {
        /// <summary>
        /// 获取或设置总部产品模板Id
        /// 目标位置：表【shop_product_template】中的字段【id】
        /// </summary>
        public long ProductTemplateId { get; set; }

        /// <summary>
        /// 获取或设置商城代理商Id
        /// 目标位置：表【shop_product】中的字段【agency_id】
        /// </summary>
        public long AgencyId { get; set; }

        /// <summary>
        /// 获取或设置总部微微客Id
        /// 目标位置：表【shop_product_template】中的字段【head_cid】
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 获取或设置模糊匹配商品街名称关键字
        /// 目标位置：表【shop_product】中的字段【name】
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 获取或设置产品类型
        /// 目标位置：表【shop_product_template】中的字段【type】
        /// </summary>
        public int ProductType { get; set; }
    }
}
