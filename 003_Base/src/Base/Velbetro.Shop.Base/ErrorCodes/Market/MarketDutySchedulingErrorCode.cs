namespace Velbetro.Shop.Base.ErrorCodes.Market
{
    /// <summary>
    /// 排班门店明细错误排班单错误代码
    /// </summary>
    public class MarketDutySchedulingErrorCode
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "09";

        /// <summary>
        /// 排班单 - 门店顺序重复
        /// </summary>
        public const string OrderNumRepeat = "001";
    }
}
