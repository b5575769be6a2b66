namespace Velbetro.Shop.Base.ErrorCodes.Transportation
{
    /// <summary>
    /// 合作送货单错误代码
    /// </summary>
    public class ContendOrderErrorCodes
    {
        public const string FunctionCode = "04";

        /// <summary>
        /// 參數為空
        /// </summary>
        public const string ParamIsNull = "001";

        /// <summary>
        /// 數據無效
        /// </summary>
        public const string DataInvalid = "002";

        /// <summary>
        /// 同一配貨單中的運輸訂單不能是重複的
        /// </summary>
        public const string HasSameOrder = "003";

        /// <summary>
        /// 訂單不存在
        /// </summary>
        public const string OrderIsNotExist = "004";

        /// <summary>
        /// 訂單已經合作
        /// </summary>
        public const string OrderIsContended = "005";

        /// <summary>
        /// 運輸訂單不存在
        /// </summary>
        public const string TransportationOrderIsNotExist = "006";

        /// <summary>
        /// 送及验收的运送订单不能移除
        /// </summary>
        public const string TransportationOrderIsDelivery = "007";
    }
}
