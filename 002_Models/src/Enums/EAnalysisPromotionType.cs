namespace Velbetro.Shop.Analysis.ExchangeData.Enums
{
    public enum EAnalysisPromotionType
    {
        /// <summary>
        /// 订单折扣
        /// </summary>
        TradeDiscount=1,
        
        /// <summary>
        /// 订单满赠
        /// </summary>
        TradeGift=2,
        
        /// <summary>
        /// 订单满减
        /// </summary>
        TradeRebate=3,
        
        /// <summary>
        /// 商品折扣
        /// </summary>
        ProductDiscount=4,
        
        /// <summary>
        /// 商品满赠
        /// </summary>
        ProductGift=5,
        
        /// <summary>
        /// 商品满减
        /// </summary>
        ProductRebate=6
    }
}
