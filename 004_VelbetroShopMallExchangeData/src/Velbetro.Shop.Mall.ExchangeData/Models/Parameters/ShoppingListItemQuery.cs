namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 购物清单内商品查询模型
    /// </summary>
    public class ShoppingListItemQuery
    {
        /// <summary>
        /// sku号
        /// </summary>
        public long SkuId { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int Quantity { get; set; }
    }
}
