namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 退款错误码
    /// </summary>
    public class RefundErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "09";

        /// <summary>
        /// 退款资料无效
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 重复申请退款
        /// </summary>
        public const string RepeatApply = "002";

        /// <summary>
        /// 未找到订单
        /// </summary>
        public const string NotFoundTrade = "003";

        /// <summary>
        /// 退款金额有误
        /// </summary>
        public const string RefundAmountErr = "004";

        /// <summary>
        /// 退款商品为空
        /// </summary>
        public const string NoAnyProduct = "005";

        /// <summary>
        /// 退款商品有误
        /// </summary>
        public const string ProductCountErr = "006";

        /// <summary>
        /// 未找到退款单
        /// </summary>
        public const string NotFoundRefund = "007";

        /// <summary>
        /// 当前状态无法操作退款单
        /// </summary>
        public const string StatusException = "008";

        /// <summary>
        /// 退货信息有误
        /// </summary>
        public const string BadRefundRequest = "009";
    }
}
