namespace Velbetro.Shop.Market.ExchangeData.Enums
{
    /// <summary>
    /// 记录类型 1-自有，2-竞品
    /// </summary>
    public enum EProductRecordType 
    {
        /// <summary>
        /// 自营
        /// </summary>
        Self = 1,

        /// <summary>
        /// 竞品
        /// </summary>
        Compete =2
    }
}
