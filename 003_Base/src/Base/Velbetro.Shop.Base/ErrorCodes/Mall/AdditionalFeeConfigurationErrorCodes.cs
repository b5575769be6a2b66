namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 其他费用配置错误码
    /// </summary>
    public class AdditionalFeeConfigurationErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "23";

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 不存在
        /// </summary>
        public const string AdditionalFeeConfigIsNotExist = "002";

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
