namespace Velbetro.Shop.Analysis.ExchangeData.Enums
{
    /// <summary>
    /// 销售额统计维度
    /// </summary>
    public enum EProSaleAnalysisDimension
    {
        /// <summary>
        /// 下单
        /// </summary>
        BeginTrade = 1,
        /// <summary>
        /// 成交
        /// </summary>
        EndTrade = 2
    }
}
