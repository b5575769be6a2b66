namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 交易手续费设置错误码
    /// </summary>
    public class TransactionFeeConfigurationErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "20";

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 不存在
        /// </summary>
        public const string TransactionFeeConfigIsNotExist = "002";

        /// <summary>
        /// 百分比不在0和1之间
        /// </summary>
        public const string InvalidPercent = "003";

        /// <summary>
        /// 金额为负
        /// </summary>
        public const string InvalidAmount = "004";

        /// <summary>
        /// 无效的增值税
        /// </summary>
        public const string InvalidVATTax = "005";
    }
}
