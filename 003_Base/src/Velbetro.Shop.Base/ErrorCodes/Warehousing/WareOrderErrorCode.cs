namespace Velbetro.Shop.Base.ErrorCodes.Warehousing
{
    public class WareOrderErrorCode
    {
        /// <summary>
        /// 单据功能码
        /// </summary>
        public const string FunctionCode = WarehousingFunctionCodes.WareOrders;

        /// <summary>
        /// 公司Id错误
        /// </summary>
        public const string AgencyIdError = "001";
        /// <summary>
        /// 系统ID错误
        /// </summary>
        public const string SystemIdError = "002";
        /// <summary>
        /// 单据类型错误
        /// </summary>
        public const string OrderTypeError = "003";
        /// <summary>
        /// 外部ID错误
        /// </summary>
        public const string OuterIdError = "004";
        /// <summary>
        /// 类型错误
        /// </summary>
        public const string TypeError = "005";
        /// <summary>
        /// 制单人Id错误
        /// </summary>
        public const string MakerError = "006";
        /// <summary>
        /// 状态错误
        /// </summary>
        public const string StatusError = "007";
        /// <summary>
        /// 审核Id错误
        /// </summary>
        public const string VerifierError = "008";
        /// <summary>
        /// 创建时间错误
        /// </summary>
        public const string CreateTimeError = "009";
        /// <summary>
        /// 审核时间错误
        /// </summary>
        public const string VerifierTimeError = "010";
        /// <summary>
        /// 商品的ID错误
        /// </summary>
        public const string DetailWareIdError = "011";
        /// <summary>
        /// 商品的Code错误
        /// </summary>
        public const string DetailWareCodeError = "012";
        /// <summary>
        /// 未找到详情
        /// </summary>
        public const string DetailUnFindError = "013";
        /// <summary>
        /// 未找到订单
        /// </summary>
        public const string OrderUnFindError = "014";
    }
}
