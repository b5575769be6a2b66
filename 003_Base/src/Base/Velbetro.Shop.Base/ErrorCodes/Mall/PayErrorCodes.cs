namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 支付错误代码
    /// </summary>
    public class PayErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "07";

        /// <summary>
        /// 订单错误
        /// </summary>
        public const string OrderNotFound = "001";
        /// <summary>
        /// 订单错误
        /// </summary>
        public const string RecordNotFound = "002";
    }
}
