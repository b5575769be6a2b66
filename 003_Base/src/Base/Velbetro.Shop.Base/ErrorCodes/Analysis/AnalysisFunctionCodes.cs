namespace Velbetro.Shop.Base.ErrorCodes.Analysis
{
    /// <summary>
    /// 分析功能编码
    /// </summary>
    public class AnalysisFunctionCodes
    {
        /// <summary>
        /// 功能编码 - 转换率
        /// </summary>
        internal const string ConversionRate = "01";

        /// <summary>
        /// 功能编码 - 客户采购分析
        /// </summary>
        internal const string CustomerPurchase = "02";

        /// <summary>
        /// 功能编码 - 客户交易分析
        /// </summary>
        internal const string CustomerTrade = "03";

        /// <summary>
        /// 功能编码 - 配送员评估
        /// </summary>
        internal const string DriverEvaluation = "04";

        /// <summary>
        /// 功能编码 - 销售产品分析
        /// </summary>
        internal const string SaleProduct = "05";

        /// <summary>
        /// 功能编码 - 销售记录
        /// </summary>
        internal const string SaleRecord = "06";

        /// <summary>
        /// 获取错误代码
        /// </summary>
        /// <param name="functionCode"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static string GetErrorCode(string functionCode, string errorCode)
        {
            return ErrorCodeHelper.GetFullErrorCode(ModuleCodes.Analysis, functionCode, errorCode);
        }
    }
}
