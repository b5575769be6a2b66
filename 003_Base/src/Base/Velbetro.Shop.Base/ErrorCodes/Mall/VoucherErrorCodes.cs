namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 优惠券错误代码
    /// </summary>
    public class VoucherErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "16";

        /// <summary>
        /// 优惠券不存在
        /// </summary>
        public const string VoucherNotExist = "001";

        public const string StatusException = "002";

        public const string ParamIsInvalid = "003";

        /// <summary>
        /// 优惠券发布时间无效
        /// </summary>
        public const string ReleaseTimeIsInvalid = "004";

        /// <summary>
        /// 已过优惠券使用期限
        /// </summary>
        public const string VoucherIsExpired = "005";

        /// <summary>
        /// 优惠券类型错误
        /// </summary>
        public const string ErrorOfType = "006";

        /// <summary>
        /// 优惠券已被使用
        /// </summary>
        public const string Unauthorized = "007";

        /// <summary>
        /// 优惠券余额不足
        /// </summary>
        public const string InsufficientBalance = "008";

        /// <summary>
        /// 没有可用优惠券
        /// </summary>
        public const string NoAnyVouchers = "009";

        /// <summary>
        /// 优惠券已被送出
        /// </summary>
        public const string IsSentOut = "010";
    }
}
