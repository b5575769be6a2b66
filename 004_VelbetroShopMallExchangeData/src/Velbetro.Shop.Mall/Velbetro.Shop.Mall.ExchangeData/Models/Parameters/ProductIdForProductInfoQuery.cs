/*
 * Query for one product by id, inheriting the shared product-and-SKU selection options.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 根据产品ID的产品信息查询
    /// </summary>
    public class ProductIdForProductInfoQuery : BaseProductAndSkuSelectQuery
    {
        /// <summary>
        /// This is the only constructor, so every instance is created with a product id.
        /// </summary>
        public ProductIdForProductInfoQuery(long productId)
        {
            ProductId = productId;
        }
        /// <summary>
        /// 产品ID
        /// </summary>
        public long ProductId { get; set; }
        /// <summary>
        /// 是否获取SKU样式信息
        /// </summary>
        public bool? IsSkuEnable { get; set; }
    }
}
