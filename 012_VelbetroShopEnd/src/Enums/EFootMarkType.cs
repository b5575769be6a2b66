namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 足迹来源
    /// </summary>
    public enum EFootMarkType
    {
        /// <summary>
        /// 首页-货架
        /// </summary>
        Shelf=1,
        /// <summary>
        /// 商品详情页
        /// </summary>
        ProductDetail=2,
        /// <summary>
        /// 搜索结果页
        /// </summary>
        Search=3,
        /// <summary>
        /// 分类列表-商品列表
        /// </summary>
        GroupOrCategory=4,
        /// <summary>
        /// 自由组合货架列表
        /// </summary>
        FreeShelf = 5,
        /// <summary>
        /// 商品购买
        /// </summary>
        Buy = 6,
        /// <summary>
        /// 商品收藏
        /// </summary>
        Collection = 7,
        /// <summary>
        /// 历史购物
        /// </summary>
        HistoryBuy = 8,
        /// <summary>
        /// 分类
        /// </summary>
        Variety = 9,
        /// <summary>
        /// 秒杀
        /// </summary>
        Miaosha=10,
        Rebate =11,
        Discount=12,
        Gift = 13
    }
}
