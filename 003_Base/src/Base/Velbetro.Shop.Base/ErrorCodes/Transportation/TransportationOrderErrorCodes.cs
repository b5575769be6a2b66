/*
 * Error codes for transportation orders under function code "01". Values 001 to 009 repeat those
 * of TransferOrderErrorCodes, so only the function code tells the two sets apart. Values 010 to
 * 016 add outer-order, contend-order and Bosnet failures.
 */
namespace Velbetro.Shop.Base.ErrorCodes.Transportation
{
    public class TransportationOrderErrorCodes
    {
        /// <summary>
        /// Kept equal to TransportationFunctionCodes.TransportationOrder ("01"), in the same way
        /// that ContendOrderErrorCodes uses "04" to match ContendOrder.
        /// </summary>
        public const string FunctionCode = "01";

        /// <summary>
        /// Codes are three-digit strings; a new code takes the next free number after 016, so
        /// existing values keep their meaning.
        /// </summary>
        public const string ParamIsInvalid = "001";

        public const string TradeTooMany = "002";

        public const string TransportationOrderIsNotExist = "003";

        /// <summary>
        /// 配送订单不是处于配送中的状态,签收错误
        /// </summary>
        public const string NotInDeliveryStatus = "004";

        /// <summary>
        /// 配送订单已经设定结算在签收
        /// </summary>
        public const string HasSettled = "005";

        /// <summary>
        /// 配送订单状态有误
        /// </summary>
        public const string StatusIsInvalid = "006";

        /// <summary>
        /// 不是处于编辑状态
        /// </summary>
        public const string NotInEditStatus = "007";

        /// <summary>
        /// 配送订单已经配送不能修改
        /// </summary>
        public const string HasBeenDeliveried = "008";

        /// <summary>
        /// 不能操作拆分的配送订单
        /// </summary>
        public const string TradeSplitCanNotSettled = "009";


        /// <summary>
        /// 外部订单详情已加入在线运輸
        /// </summary>
        public const string OuterOrderDetailJoinedTransportation = "010";

        /// <summary>
        /// 外部订单详情配送状态错误
        /// </summary>
        public const string OuterOrderDetailTransportationStatusError = "011";

        /// <summary>
        /// 外部订单状态错误
        /// </summary>
        public const string OuterOrderStatusError = "012";

        /// <summary>
        /// 包含有订单已经在合作配送中
        /// </summary>
        public const string InContendOrder = "013";

        /// <summary>
        /// Codes 014 to 016 cover Bosnet failures for SO, common and DO calls, in that order of
        /// value.
        /// </summary>
        public const string BosnetSOFailed = "014";

        public const string BosnetCommonFailed = "015";

        public const string BosnetDOFailed = "016";
    }
}
