namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class TodayCreateTradeSumModel
    {
        /// <summary>
        /// 货架或渠道ID
        /// </summary>
        public long ChannelId { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 商品SKU名称
        /// </summary>
        public string SkuName { get; set; }
        /// <summary>
        /// 商品条码
        /// </summary>
        public string ProductCode { get; set; }
        /// <summary>
        /// sku价格
        /// </summary>
        public decimal SkuPrice { get; set; }
        /// <summary>
        /// 销售总数量
        /// </summary>
        public int TotalProducts { get; set; }
        /// <summary>
        /// 销售总价格
        /// </summary>
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// 商品总成本
        /// </summary>
        public decimal TotalProductPrice { get; set; }
        /// <summary>
        /// 总毛利
        /// </summary>
        public decimal GrossProfit { get; set; }
        /// <summary>
        /// 毛利率
        /// </summary>
        public double GrossProfitRate { get; set; }
    }
}
