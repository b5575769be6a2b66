/*
 * String error codes for the transfer-order function: one two-digit function code and three-digit
 * error codes counting up from 001.
 */
namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    public class TransferOrderErrorCodes
    {
        /// <summary>
        /// Kept equal to MallFunctionCodes.TransferOrder ("14") so both name the same function.
        /// </summary>
        public const string FunctionCode = "14";

        /// <summary>
        /// Values 001 to 009 repeat those of TransportationOrderErrorCodes, so a code alone is
        /// unique only together with its function code.
        /// </summary>
        public const string ParamIsInvalid = "001";

        public const string TradeTooMany = "002";

        public const string TransferOrderIsNotExist = "003";

        /// <summary>
        /// 转发订单不是处于转发中的状态,接收错误
        /// </summary>
        public const string NotInDeliveryStatus = "004";

        /// <summary>
        /// 转发订单已经设定结算在签收
        /// </summary>
        public const string HasSettled = "005";

        /// <summary>
        /// 转发订单状态有误
        /// </summary>
        public const string StatusIsInvalid = "006";

        /// <summary>
        /// 不是处于编辑状态
        /// </summary>
        public const string NotInEditStatus = "007";

        /// <summary>
        /// 转发订单已经配送不能修改
        /// </summary>
        public const string HasBeenDeliveried = "008";

        /// <summary>
        /// 不能操作拆分的转发订单
        /// </summary>
        public const string TradeSplitCanNotSettled = "009";
    }
}
